using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// CONDITION_DETAIL object for mapped table 'WARNING_CONDITION_DETAIL'.
	/// </summary>
	[Serializable]
	public partial class CONDITION_DETAIL : DataObject , ICONDITION_DETAIL
	{
		#region Constructors

		public CONDITION_DETAIL()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column CONDITION_DETAIL_ID.
		/// </summary>
		public virtual int CONDITION_DETAIL_ID
		{
			get { return mCONDITION_DETAIL_ID; }
			set
			{
				mCONDITION_DETAIL_ID = value;
				EntityState.FieldChange( "CONDITION_DETAIL_ID" );
			}
		}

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
		/// Database column CONDITION_LEVEL.
		/// </summary>
		public virtual string CONDITION_LEVEL
		{
			get { return mCONDITION_LEVEL; }
			set
			{
				mCONDITION_LEVEL = value;
				EntityState.FieldChange( "CONDITION_LEVEL" );
			}
		}

		/// <summary>
		/// Database column LEVEL_FLAG.
		/// </summary>
		public virtual string LEVEL_FLAG
		{
			get { return mLEVEL_FLAG; }
			set
			{
				mLEVEL_FLAG = value;
				EntityState.FieldChange( "LEVEL_FLAG" );
			}
		}

		/// <summary>
		/// Database column CONDITION.
		/// </summary>
		public virtual string CONDITION
		{
			get { return mCONDITION; }
			set
			{
				mCONDITION = value;
				EntityState.FieldChange( "CONDITION" );
			}
		}

		/// <summary>
		/// Database column COMPARE.
		/// </summary>
		public virtual string COMPARE
		{
			get { return mCOMPARE; }
			set
			{
				mCOMPARE = value;
				EntityState.FieldChange( "COMPARE" );
			}
		}

		/// <summary>
		/// Database column COMPARE_MINVALUE.
		/// </summary>
		public virtual double COMPARE_MINVALUE
		{
			get { return mCOMPARE_MINVALUE; }
			set
			{
				mCOMPARE_MINVALUE = value;
				EntityState.FieldChange( "COMPARE_MINVALUE" );
			}
		}

		/// <summary>
		/// Database column COMPARE_MAXVALUE.
		/// </summary>
		public virtual double COMPARE_MAXVALUE
		{
			get { return mCOMPARE_MAXVALUE; }
			set
			{
				mCOMPARE_MAXVALUE = value;
				EntityState.FieldChange( "COMPARE_MAXVALUE" );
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
		/// Database column name for CONDITION_DETAIL_ID field.
		/// </summary>
		public static readonly FieldInfo condition_detail_id = new FieldInfo( "WARNING_CONDITION_DETAIL", "CONDITION_DETAIL_ID" );

		/// <summary>
		/// Database column name for CONDITION_ID field.
		/// </summary>
		public static readonly FieldInfo condition_id = new FieldInfo( "WARNING_CONDITION_DETAIL", "CONDITION_ID" );

		/// <summary>
		/// Database column name for CONDITION_LEVEL field.
		/// </summary>
		public static readonly FieldInfo condition_level = new FieldInfo( "WARNING_CONDITION_DETAIL", "CONDITION_LEVEL" );

		/// <summary>
		/// Database column name for LEVEL_FLAG field.
		/// </summary>
		public static readonly FieldInfo level_flag = new FieldInfo( "WARNING_CONDITION_DETAIL", "LEVEL_FLAG" );

		/// <summary>
		/// Database column name for CONDITION field.
		/// </summary>
		public static readonly FieldInfo condition = new FieldInfo( "WARNING_CONDITION_DETAIL", "CONDITION" );

		/// <summary>
		/// Database column name for COMPARE field.
		/// </summary>
		public static readonly FieldInfo compare = new FieldInfo( "WARNING_CONDITION_DETAIL", "COMPARE" );

		/// <summary>
		/// Database column name for COMPARE_MINVALUE field.
		/// </summary>
		public static readonly FieldInfo compare_minvalue = new FieldInfo( "WARNING_CONDITION_DETAIL", "COMPARE_MINVALUE" );

		/// <summary>
		/// Database column name for COMPARE_MAXVALUE field.
		/// </summary>
		public static readonly FieldInfo compare_maxvalue = new FieldInfo( "WARNING_CONDITION_DETAIL", "COMPARE_MAXVALUE" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "WARNING_CONDITION_DETAIL", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "WARNING_CONDITION_DETAIL", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "WARNING_CONDITION_DETAIL", "OPER_TIME" );
		#endregion
	}

}
