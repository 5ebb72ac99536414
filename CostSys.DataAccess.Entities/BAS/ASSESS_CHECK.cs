using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// ASSESS_CHECK object for mapped table 'BAS_ASSESS_CHECK'.
	/// </summary>
	[Serializable]
	public partial class ASSESS_CHECK : DataObject , IASSESS_CHECK
	{
		#region Constructors

		public ASSESS_CHECK()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column ASSESS_CHECK_ID.
		/// </summary>
		public virtual int ASSESS_CHECK_ID
		{
			get { return mASSESS_CHECK_ID; }
			set
			{
				mASSESS_CHECK_ID = value;
				EntityState.FieldChange( "ASSESS_CHECK_ID" );
			}
		}

		/// <summary>
		/// Database column DELETE_FLAG.
		/// </summary>
		public virtual string DELETE_FLAG
		{
			get { return mDELETE_FLAG; }
			set
			{
				mDELETE_FLAG = value;
				EntityState.FieldChange( "DELETE_FLAG" );
			}
		}

		/// <summary>
		/// Database column ASSESS_CHECK_NAME.
		/// </summary>
		public virtual string ASSESS_CHECK_NAME
		{
			get { return mASSESS_CHECK_NAME; }
			set
			{
				mASSESS_CHECK_NAME = value;
				EntityState.FieldChange( "ASSESS_CHECK_NAME" );
			}
		}

		/// <summary>
		/// Database column ASSESS_CHECK_DISPLAY_ID.
		/// </summary>
		public virtual string ASSESS_CHECK_DISPLAY_ID
		{
			get { return mASSESS_CHECK_DISPLAY_ID; }
			set
			{
				mASSESS_CHECK_DISPLAY_ID = value;
				EntityState.FieldChange( "ASSESS_CHECK_DISPLAY_ID" );
			}
		}

		/// <summary>
		/// Database column ASSESS_ID.
		/// </summary>
		public virtual int ASSESS_ID
		{
			get { return mASSESS_ID; }
			set
			{
				mASSESS_ID = value;
				EntityState.FieldChange( "ASSESS_ID" );
			}
		}

		/// <summary>
		/// Database column OPER_ID.
		/// </summary>
		public virtual int OPER_ID
		{
			get { return mOPER_ID; }
			set
			{
				mOPER_ID = value;
				EntityState.FieldChange( "OPER_ID" );
			}
		}

		/// <summary>
		/// Database column OPER_TIME.
		/// </summary>
		public virtual string OPER_TIME
		{
			get { return mOPER_TIME; }
			set
			{
				mOPER_TIME = value;
				EntityState.FieldChange( "OPER_TIME" );
			}
		}

		/// <summary>
		/// Database column ASSESS_TYPE.
		/// </summary>
		public virtual string ASSESS_TYPE
		{
			get { return mASSESS_TYPE; }
			set
			{
				mASSESS_TYPE = value;
				EntityState.FieldChange( "ASSESS_TYPE" );
			}
		}

		/// <summary>
		/// Database column ASSESS_CHECK_DESC.
		/// </summary>
		public virtual string ASSESS_CHECK_DESC
		{
			get { return mASSESS_CHECK_DESC; }
			set
			{
				mASSESS_CHECK_DESC = value;
				EntityState.FieldChange( "ASSESS_CHECK_DESC" );
			}
		}
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for ASSESS_CHECK_ID field.
		/// </summary>
		public static readonly FieldInfo assess_check_id = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_CHECK_ID" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "BAS_ASSESS_CHECK", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for ASSESS_CHECK_NAME field.
		/// </summary>
		public static readonly FieldInfo assess_check_name = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_CHECK_NAME" );

		/// <summary>
		/// Database column name for ASSESS_CHECK_DISPLAY_ID field.
		/// </summary>
		public static readonly FieldInfo assess_check_display_id = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_CHECK_DISPLAY_ID" );

		/// <summary>
		/// Database column name for ASSESS_ID field.
		/// </summary>
		public static readonly FieldInfo assess_id = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_ID" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "BAS_ASSESS_CHECK", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "BAS_ASSESS_CHECK", "OPER_TIME" );

		/// <summary>
		/// Database column name for ASSESS_TYPE field.
		/// </summary>
		public static readonly FieldInfo assess_type = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_TYPE" );

		/// <summary>
		/// Database column name for ASSESS_CHECK_DESC field.
		/// </summary>
		public static readonly FieldInfo assess_check_desc = new FieldInfo( "BAS_ASSESS_CHECK", "ASSESS_CHECK_DESC" );
		#endregion
	}

}
