using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// CONDITION object for mapped table 'WARNING_CONDITION'.
	/// </summary>
	[Serializable]
	public partial class CONDITION : DataObject , ICONDITION
	{
		#region Constructors

		public CONDITION()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column CONDITION_ID.
		/// </summary>
		public virtual int CONDITION_ID
		{
			get { return mCONDITION_ID; }
			set
			{
				mCONDITION_ID = value;
				EntityState.FieldChange( "CONDITION_ID" );
			}
		}

		/// <summary>
		/// Database column CONDITION_TYPE.
		/// </summary>
		public virtual string CONDITION_TYPE
		{
			get { return mCONDITION_TYPE; }
			set
			{
				mCONDITION_TYPE = value;
				EntityState.FieldChange( "CONDITION_TYPE" );
			}
		}

		/// <summary>
		/// Database column MANAGEMENTSYSTEM.
		/// </summary>
		public virtual string MANAGEMENTSYSTEM
		{
			get { return mMANAGEMENTSYSTEM; }
			set
			{
				mMANAGEMENTSYSTEM = value;
				EntityState.FieldChange( "MANAGEMENTSYSTEM" );
			}
		}

		/// <summary>
		/// Database column CONDITION_NAME.
		/// </summary>
		public virtual string CONDITION_NAME
		{
			get { return mCONDITION_NAME; }
			set
			{
				mCONDITION_NAME = value;
				EntityState.FieldChange( "CONDITION_NAME" );
			}
		}

		/// <summary>
		/// Database column STATUS.
		/// </summary>
		public virtual string STATUS
		{
			get { return mSTATUS; }
			set
			{
				mSTATUS = value;
				EntityState.FieldChange( "STATUS" );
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
		/// Database column name for CONDITION_ID field.
		/// </summary>
		public static readonly FieldInfo condition_id = new FieldInfo( "WARNING_CONDITION", "CONDITION_ID" );

		/// <summary>
		/// Database column name for CONDITION_TYPE field.
		/// </summary>
		public static readonly FieldInfo condition_type = new FieldInfo( "WARNING_CONDITION", "CONDITION_TYPE" );

		/// <summary>
		/// Database column name for MANAGEMENTSYSTEM field.
		/// </summary>
		public static readonly FieldInfo managementsystem = new FieldInfo( "WARNING_CONDITION", "MANAGEMENTSYSTEM" );

		/// <summary>
		/// Database column name for CONDITION_NAME field.
		/// </summary>
		public static readonly FieldInfo condition_name = new FieldInfo( "WARNING_CONDITION", "CONDITION_NAME" );

		/// <summary>
		/// Database column name for STATUS field.
		/// </summary>
		public static readonly FieldInfo status = new FieldInfo( "WARNING_CONDITION", "STATUS" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "WARNING_CONDITION", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "WARNING_CONDITION", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "WARNING_CONDITION", "OPER_TIME" );
		#endregion
	}

}
