/*
 * Implements ICONTRACT_PLAN as a Smark.Data DataObject. Each property setter stores the value in
 * its backing field and then calls EntityState.FieldChange with the column name, so the entity
 * tracks which columns were set. The static constructor builds one FieldInfo per column against
 * PRO_CONTRACT_PLAN.
 */
using System;
using System.Data;
using Smark.Data;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	[Serializable]
	public partial class CONTRACT_PLAN : Smark.Data.Mappings.DataObject , CostSys.DataAccess.Entities.PRO.ICONTRACT_PLAN
	{
		public virtual int PCP_ID
		{
			get
			{
				return mPCP_ID;
			}
			set
			{
				mPCP_ID = value;
				// FieldChange runs after the assignment on every set, even when the new value
				// equals the old one.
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
		
		public virtual int OBJ_ID
		{
			get
			{
				return mOBJ_ID;
			}
			set
			{
				mOBJ_ID = value;
				EntityState.FieldChange("OBJ_ID");
			}
		}
		
		public virtual int PLAN_ID
		{
			get
			{
				return mPLAN_ID;
			}
			set
			{
				mPLAN_ID = value;
				EntityState.FieldChange("PLAN_ID");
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
		
		#region Common Fields
		
		#endregion
#region Extened Properties

#endregion


		#region Basic

		public CONTRACT_PLAN() { }
		
		/// <summary>
		/// This runs once per type before first use, so the six FieldInfo objects are shared by all
		/// instances. Each one pairs the table name with a column name.
		/// </summary>
		static CONTRACT_PLAN()
		{
			pcp_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","PCP_ID");
			
			delete_flag = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","DELETE_FLAG");
			
			obj_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","OBJ_ID");
			
			plan_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","PLAN_ID");
			
			oper_id = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","OPER_ID");
			
			oper_time = new Smark.Data.FieldInfo("PRO_CONTRACT_PLAN","OPER_TIME");
			
		}
		#endregion
	}

#endregion

}
