using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.BAS
{
	/// <summary>
	/// COST_CONTRACT_PLAN object for mapped table 'BAS_COST_CONTRACT_PLAN'.
	/// </summary>
	[Serializable]
	public partial class COST_CONTRACT_PLAN : DataObject , ICOST_CONTRACT_PLAN
	{
		#region Constructors

		public COST_CONTRACT_PLAN()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column PLAN_DETAIL_ID.
		/// </summary>
		public virtual int PLAN_DETAIL_ID
		{
			get { return mPLAN_DETAIL_ID; }
			set
			{
				mPLAN_DETAIL_ID = value;
				EntityState.FieldChange( "PLAN_DETAIL_ID" );
			}
		}

		/// <summary>
		/// Database column PLAN_ID.
		/// </summary>
		public virtual int PLAN_ID
		{
			get { return mPLAN_ID; }
			set
			{
				mPLAN_ID = value;
				EntityState.FieldChange( "PLAN_ID" );
			}
		}

		/// <summary>
		/// Database column PAR_ID.
		/// </summary>
		public virtual int PAR_ID
		{
			get { return mPAR_ID; }
			set
			{
				mPAR_ID = value;
				EntityState.FieldChange( "PAR_ID" );
			}
		}

		/// <summary>
		/// Database column PLAN_DETAIL_DISPLAY_ID.
		/// </summary>
		public virtual string PLAN_DETAIL_DISPLAY_ID
		{
			get { return mPLAN_DETAIL_DISPLAY_ID; }
			set
			{
				mPLAN_DETAIL_DISPLAY_ID = value;
				EntityState.FieldChange( "PLAN_DETAIL_DISPLAY_ID" );
			}
		}

		/// <summary>
		/// Database column PLAN_DETAIL_NAME.
		/// </summary>
		public virtual string PLAN_DETAIL_NAME
		{
			get { return mPLAN_DETAIL_NAME; }
			set
			{
				mPLAN_DETAIL_NAME = value;
				EntityState.FieldChange( "PLAN_DETAIL_NAME" );
			}
		}

		/// <summary>
		/// Database column CONTRACT_TYPE.
		/// </summary>
		public virtual string CONTRACT_TYPE
		{
			get { return mCONTRACT_TYPE; }
			set
			{
				mCONTRACT_TYPE = value;
				EntityState.FieldChange( "CONTRACT_TYPE" );
			}
		}

		/// <summary>
		/// Database column APPORTION_TYPE.
		/// </summary>
		public virtual string APPORTION_TYPE
		{
			get { return mAPPORTION_TYPE; }
			set
			{
				mAPPORTION_TYPE = value;
				EntityState.FieldChange( "APPORTION_TYPE" );
			}
		}

		/// <summary>
		/// Database column TYPE.
		/// </summary>
		public virtual string TYPE
		{
			get { return mTYPE; }
			set
			{
				mTYPE = value;
				EntityState.FieldChange( "TYPE" );
			}
		}

		/// <summary>
		/// Database column PRICE_PERCENT.
		/// </summary>
		public virtual string PRICE_PERCENT
		{
			get { return mPRICE_PERCENT; }
			set
			{
				mPRICE_PERCENT = value;
				EntityState.FieldChange( "PRICE_PERCENT" );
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
		/// Database column name for PLAN_DETAIL_ID field.
		/// </summary>
		public static readonly FieldInfo plan_detail_id = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PLAN_DETAIL_ID" );

		/// <summary>
		/// Database column name for PLAN_ID field.
		/// </summary>
		public static readonly FieldInfo plan_id = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PLAN_ID" );

		/// <summary>
		/// Database column name for PAR_ID field.
		/// </summary>
		public static readonly FieldInfo par_id = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PAR_ID" );

		/// <summary>
		/// Database column name for PLAN_DETAIL_DISPLAY_ID field.
		/// </summary>
		public static readonly FieldInfo plan_detail_display_id = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PLAN_DETAIL_DISPLAY_ID" );

		/// <summary>
		/// Database column name for PLAN_DETAIL_NAME field.
		/// </summary>
		public static readonly FieldInfo plan_detail_name = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PLAN_DETAIL_NAME" );

		/// <summary>
		/// Database column name for CONTRACT_TYPE field.
		/// </summary>
		public static readonly FieldInfo contract_type = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "CONTRACT_TYPE" );

		/// <summary>
		/// Database column name for APPORTION_TYPE field.
		/// </summary>
		public static readonly FieldInfo apportion_type = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "APPORTION_TYPE" );

		/// <summary>
		/// Database column name for TYPE field.
		/// </summary>
		public static readonly FieldInfo type = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "TYPE" );

		/// <summary>
		/// Database column name for PRICE_PERCENT field.
		/// </summary>
		public static readonly FieldInfo price_percent = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "PRICE_PERCENT" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for OPER_ID field.
		/// </summary>
		public static readonly FieldInfo oper_id = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "OPER_ID" );

		/// <summary>
		/// Database column name for OPER_TIME field.
		/// </summary>
		public static readonly FieldInfo oper_time = new FieldInfo( "BAS_COST_CONTRACT_PLAN", "OPER_TIME" );
		#endregion
	}

}
