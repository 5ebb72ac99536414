/*
 * Implements ICONTRACT_PLAN_ACCOUNT as a Smark.Data DataObject holding ids, a PCP_ID, three double
 * sums, a remark, and operator and K2 stamps. Every setter writes its backing field and then
 * reports the property name through EntityState.FieldChange, so the entity records which columns a
 * caller touched. A static constructor creates one FieldInfo per column, shared by every instance.
 */
using System;
using System.Data;
using Smark.Data;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	[Serializable]
	public partial class CONTRACT_PLAN_ACCOUNT : Smark.Data.Mappings.DataObject , CostSys.DataAccess.Entities.PRO.ICONTRACT_PLAN_ACCOUNT
	{
		public virtual int ID
		{
			get
			{
				return mID;
			}
			set
			{
				mID = value;
				EntityState.FieldChange("ID");
			}
		}
		
		/// <summary>
		/// PCP_ID shares its name with the key of CONTRACT_PLAN.
		/// </summary>
		public virtual int PCP_ID
		{
			get
			{
				return mPCP_ID;
			}
			set
			{
				// The value is assigned first and FieldChange is called after it, so the change is
				// recorded on each set, whether or not the value differs.
				mPCP_ID = value;
				EntityState.FieldChange("PCP_ID");
			}
		}
		
		public virtual string DELETE_FLAG
		{
			get
			{
				return mDELETE_FLAG;
			}
			set
			{
				mDELETE_FLAG = value;
				EntityState.FieldChange("DELETE_FLAG");
			}
		}
		
		public virtual int ACCOUNT_ID
		{
			get
			{
				return mACCOUNT_ID;
			}
			set
			{
				mACCOUNT_ID = value;
				EntityState.FieldChange("ACCOUNT_ID");
			}
		}
		
		public virtual int OPER_ID
		{
			get
			{
				return mOPER_ID;
			}
			set
			{
				mOPER_ID = value;
				EntityState.FieldChange("OPER_ID");
			}
		}
		
		public virtual string OPER_TIME
		{
			get
			{
				return mOPER_TIME;
			}
			set
			{
				mOPER_TIME = value;
				EntityState.FieldChange("OPER_TIME");
			}
		}
		
		public virtual string K2_FLAG
		{
			get
			{
				return mK2_FLAG;
			}
			set
			{
				mK2_FLAG = value;
				EntityState.FieldChange("K2_FLAG");
			}
		}
		
		public virtual string K2_TIME
		{
			get
			{
				return mK2_TIME;
			}
			set
			{
				mK2_TIME = value;
				EntityState.FieldChange("K2_TIME");
			}
		}
		
		/// <summary>
		/// The three sums are independent doubles. No setter here derives one from another, so
		/// callers must keep PLAN_ALL_SUM in step with PLAN_SUM and EXCEPT_SUM where needed.
		/// </summary>
		public virtual double PLAN_SUM
		{
			get
			{
				return mPLAN_SUM;
			}
			set
			{
				mPLAN_SUM = value;
				EntityState.FieldChange("PLAN_SUM");
			}
		}
		
		public virtual double EXCEPT_SUM
		{
			get
			{
				return mEXCEPT_SUM;
			}
			set
			{
				mEXCEPT_SUM = value;
				EntityState.FieldChange("EXCEPT_SUM");
			}
		}
		
		public virtual string REMARK
		{
			get
			{
				return mREMARK;
			}
			set
			{
				mREMARK = value;
				EntityState.FieldChange("REMARK");
			}
		}

        public virtual double PLAN_ALL_SUM
        {
            get
            {
                return mPLAN_ALL_SUM;
            }
            set
            {
                mPLAN_ALL_SUM = value;
                EntityState.FieldChange("PLAN_ALL_SUM");
            }
        }

		#region Common Fields
		
		#endregion
#region Extened Properties

#endregion


		#region Basic

		public CONTRACT_PLAN_ACCOUNT() { }
		
		/// <summary>
		/// This runs once, before the first use of the type. To add a mapped property, follow the
		/// PLAN_ALL_SUM pattern: a setter that calls FieldChange with the property name, and a
		/// matching FieldInfo created here.
		/// </summary>
		static CONTRACT_PLAN_ACCOUNT()
		{
			id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","ID");
			
			pcp_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","PCP_ID");
			
			delete_flag = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","DELETE_FLAG");
			
			account_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","ACCOUNT_ID");
			
			oper_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","OPER_ID");
			
			oper_time = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","OPER_TIME");
			
			k2_flag = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","K2_FLAG");
			
			k2_time = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","K2_TIME");
			
			plan_sum = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","PLAN_SUM");
			
			except_sum = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","EXCEPT_SUM");
			
			remark = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","REMARK");

            plan_all_sum = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN", "PLAN_ALL_SUM");
		}
		#endregion
	}

#endregion

}
