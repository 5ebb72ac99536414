/*
 * Maps a CONTRACT_CONFIRM_SUM_FLOW row. Ten FieldInfo entries are created in the static
 * constructor, and ten properties store their value and then pass the same column name to
 * EntityState.FieldChange. Every row carries two integer ids, CONTRACT_CONFIRM_ID and
 * CONTRACT_CHANGE_ID, under column names that CONFIRM_FLOW and CHANGE also map. The class does not
 * check that the two ids belong together.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{ 
	[Serializable]
	public partial class CONFIRM_SUM_FLOW : DataObject, CostSys.DataAccess.Entities.CONTRACT.ICONFIRM_SUM_FLOW
	{
		/// <summary>
		/// Each assignment pairs the table CONTRACT_CONFIRM_SUM_FLOW with one column. That column
		/// name must match the string in the corresponding setter below.
		/// </summary>
		static CONFIRM_SUM_FLOW()
		{
			contract_confirm_sum_id = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "CONTRACT_CONFIRM_SUM_ID");
			contract_confirm_id = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "CONTRACT_CONFIRM_ID");
			contract_change_id = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "CONTRACT_CHANGE_ID");
			confirm_declear_sum = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "CONFIRM_DECLEAR_SUM");
			k2_flag = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "K2_FLAG");
			k2_time = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "K2_TIME");
			k2_sum = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "K2_SUM");
			delete_flag = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "DELETE_FLAG");
			oper_id = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "OPER_ID");
			oper_time = new FieldInfo("CONTRACT_CONFIRM_SUM_FLOW", "OPER_TIME");
		}

		public CONFIRM_SUM_FLOW()
		{
		}

		public virtual int CONTRACT_CONFIRM_SUM_ID
		{
			get
			{
				return this.mCONTRACT_CONFIRM_SUM_ID;
			}
			set
			{
				this.mCONTRACT_CONFIRM_SUM_ID = value;
				this.EntityState.FieldChange("CONTRACT_CONFIRM_SUM_ID");
			}
		}

		public virtual int CONTRACT_CONFIRM_ID
		{
			get
			{
				return this.mCONTRACT_CONFIRM_ID;
			}
			set
			{
				this.mCONTRACT_CONFIRM_ID = value;
				this.EntityState.FieldChange("CONTRACT_CONFIRM_ID");
			}
		}

		public virtual int CONTRACT_CHANGE_ID
		{
			get
			{
				return this.mCONTRACT_CHANGE_ID;
			}
			set
			{
				this.mCONTRACT_CHANGE_ID = value;
				this.EntityState.FieldChange("CONTRACT_CHANGE_ID");
			}
		}

		/// <summary>
		/// The declared amount is a double. No comparison with K2_SUM is made here, so the two may
		/// differ freely.
		/// </summary>
		public virtual double CONFIRM_DECLEAR_SUM
		{
			get
			{
				return this.mCONFIRM_DECLEAR_SUM;
			}
			set
			{
				this.mCONFIRM_DECLEAR_SUM = value;
				this.EntityState.FieldChange("CONFIRM_DECLEAR_SUM");
			}
		}

		public virtual string K2_FLAG
		{
			get
			{
				return this.mK2_FLAG;
			}
			set
			{
				this.mK2_FLAG = value;
				this.EntityState.FieldChange("K2_FLAG");
			}
		}

		public virtual string K2_TIME
		{
			get
			{
				return this.mK2_TIME;
			}
			set
			{
				this.mK2_TIME = value;
				this.EntityState.FieldChange("K2_TIME");
			}
		}

		public virtual double K2_SUM
		{
			get
			{
				return this.mK2_SUM;
			}
			set
			{
				this.mK2_SUM = value;
				this.EntityState.FieldChange("K2_SUM");
			}
		}

		/// <summary>
		/// DELETE_FLAG is free text, as in the other entities. Setting it only stores the value and
		/// reports the column.
		/// </summary>
		public virtual string DELETE_FLAG
		{
			get
			{
				return this.mDELETE_FLAG;
			}
			set
			{
				this.mDELETE_FLAG = value;
				this.EntityState.FieldChange("DELETE_FLAG");
			}
		}

		public virtual int OPER_ID
		{
			get
			{
				return this.mOPER_ID;
			}
			set
			{
				this.mOPER_ID = value;
				this.EntityState.FieldChange("OPER_ID");
			}
		}

		/// <summary>
		/// This is the last property. As with the others, assigning the same value again still
		/// calls FieldChange.
		/// </summary>
		public virtual string OPER_TIME
		{
			get
			{
				return this.mOPER_TIME;
			}
			set
			{
				this.mOPER_TIME = value;
				this.EntityState.FieldChange("OPER_TIME");
			}
		}	 
	}
}
