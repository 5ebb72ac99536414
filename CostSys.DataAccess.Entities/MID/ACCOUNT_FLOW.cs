using System;
using System.Data;
using Smark.Data;
using Smark.Data.Accessor;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.MID
{
	/// <summary>
	/// ACCOUNT_FLOW object for mapped table 'MID_ACCOUNT_FLOW'.
	/// </summary>
	[Serializable]
	public partial class ACCOUNT_FLOW : DataObject , IACCOUNT_FLOW
	{
		#region Constructors

		public ACCOUNT_FLOW()
		{
		}
		#endregion

		#region Public Properties


		/// <summary>
		/// Database column GLIDE_NO.
		/// </summary>
		public virtual int GLIDE_NO
		{
			get { return mGLIDE_NO; }
			set
			{
				mGLIDE_NO = value;
				EntityState.FieldChange( "GLIDE_NO" );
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
		/// Database column OBJ_ID.
		/// </summary>
		public virtual int OBJ_ID
		{
			get { return mOBJ_ID; }
			set
			{
				mOBJ_ID = value;
				EntityState.FieldChange( "OBJ_ID" );
			}
		}

		/// <summary>
		/// Database column CONTRACT_ID.
		/// </summary>
		public virtual int CONTRACT_ID
		{
			get { return mCONTRACT_ID; }
			set
			{
				mCONTRACT_ID = value;
				EntityState.FieldChange( "CONTRACT_ID" );
			}
		}

		/// <summary>
		/// Database column MID_ACCOUNT_ID.
		/// </summary>
		public virtual int MID_ACCOUNT_ID
		{
			get { return mMID_ACCOUNT_ID; }
			set
			{
				mMID_ACCOUNT_ID = value;
				EntityState.FieldChange( "MID_ACCOUNT_ID" );
			}
		}

		/// <summary>
		/// Database column CURR_SUM.
		/// </summary>
		public virtual double CURR_SUM
		{
			get { return mCURR_SUM; }
			set
			{
				mCURR_SUM = value;
				EntityState.FieldChange( "CURR_SUM" );
			}
		}

		/// <summary>
		/// Database column OUT_FLAG.
		/// </summary>
		public virtual string OUT_FLAG
		{
			get { return mOUT_FLAG; }
			set
			{
				mOUT_FLAG = value;
				EntityState.FieldChange( "OUT_FLAG" );
			}
		}

		/// <summary>
		/// Database column SOURCE_FLAG.
		/// </summary>
		public virtual string SOURCE_FLAG
		{
			get { return mSOURCE_FLAG; }
			set
			{
				mSOURCE_FLAG = value;
				EntityState.FieldChange( "SOURCE_FLAG" );
			}
		}
		#endregion

		#region Fields' Properties

		/// <summary>
		/// Database column name for GLIDE_NO field.
		/// </summary>
		public static readonly FieldInfo glide_no = new FieldInfo( "MID_ACCOUNT_FLOW", "GLIDE_NO" );

		/// <summary>
		/// Database column name for DELETE_FLAG field.
		/// </summary>
		public static readonly FieldInfo delete_flag = new FieldInfo( "MID_ACCOUNT_FLOW", "DELETE_FLAG" );

		/// <summary>
		/// Database column name for OBJ_ID field.
		/// </summary>
		public static readonly FieldInfo obj_id = new FieldInfo( "MID_ACCOUNT_FLOW", "OBJ_ID" );

		/// <summary>
		/// Database column name for CONTRACT_ID field.
		/// </summary>
		public static readonly FieldInfo contract_id = new FieldInfo( "MID_ACCOUNT_FLOW", "CONTRACT_ID" );

		/// <summary>
		/// Database column name for MID_ACCOUNT_ID field.
		/// </summary>
		public static readonly FieldInfo mid_account_id = new FieldInfo( "MID_ACCOUNT_FLOW", "MID_ACCOUNT_ID" );

		/// <summary>
		/// Database column name for CURR_SUM field.
		/// </summary>
		public static readonly FieldInfo curr_sum = new FieldInfo( "MID_ACCOUNT_FLOW", "CURR_SUM" );

		/// <summary>
		/// Database column name for OUT_FLAG field.
		/// </summary>
		public static readonly FieldInfo out_flag = new FieldInfo( "MID_ACCOUNT_FLOW", "OUT_FLAG" );

		/// <summary>
		/// Database column name for SOURCE_FLAG field.
		/// </summary>
		public static readonly FieldInfo source_flag = new FieldInfo( "MID_ACCOUNT_FLOW", "SOURCE_FLAG" );
		#endregion
	}

}
