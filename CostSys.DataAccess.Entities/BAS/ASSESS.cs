using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// ASSESS object for mapped table 'BAS_ASSESS'.
	/// </summary>
	[Serializable]
	public partial class ASSESS : DataObject , IASSESS
	{
		#region Constructors

		public ASSESS()
		{
		}
		#endregion

		#region Public Properties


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
		/// Database column ASSESS_DISPLAY_ID.
		/// </summary>
		public virtual string ASSESS_DISPLAY_ID
		{
			get { return mASSESS_DISPLAY_ID; }
			set
			{
				mASSESS_DISPLAY_ID = value;
				EntityState.FieldChange( "ASSESS_DISPLAY_ID" );
			}
		}

		/// <summary>
		/// Database column ASSESS_NAME.
		/// </summary>
		public virtual string ASSESS_NAME
		{
			get { return mASSESS_NAME; }
			set
			{
				mASSESS_NAME = value;
				EntityState.FieldChange( "ASSESS_NAME" );
			}
		}

		/// <summary>
		/// Database column ASSESS_PAR_ID.
		/// </summary>
		public virtual int ASSESS_PAR_ID
		{
			get { return mASSESS_PAR_ID; }
			set
			{
				mASSESS_PAR_ID = value;
				EntityState.FieldChange( "ASSESS_PAR_ID" );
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
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for ASSESS_ID field.
		/// </summary>
		public static readonly FieldInfo assess_id = new FieldInfo( "BAS_ASSESS", "ASSESS_ID" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "BAS_ASSESS", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for ASSESS_DISPLAY_ID field.
		/// </summary>
		public static readonly FieldInfo assess_display_id = new FieldInfo( "BAS_ASSESS", "ASSESS_DISPLAY_ID" );

		/// <summary>
		/// Database column name for ASSESS_NAME field.
		/// </summary>
		public static readonly FieldInfo assess_name = new FieldInfo( "BAS_ASSESS", "ASSESS_NAME" );

		/// <summary>
		/// Database column name for ASSESS_PAR_ID field.
		/// </summary>
		public static readonly FieldInfo assess_par_id = new FieldInfo( "BAS_ASSESS", "ASSESS_PAR_ID" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "BAS_ASSESS", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "BAS_ASSESS", "OPER_TIME" );
		#endregion
	}

}
