/*
 * Implements ICOST_ACCOUNT as a Smark.Data DataObject linking an OBJ_ID to an ACCOUNT_ID, with a
 * delete flag, K2 stamps and operator stamps. Every setter stores the value and then reports the
 * property name through EntityState.FieldChange. The static constructor builds one FieldInfo per
 * property for table PRO_COST_ACCOUNT.
 */
using System;
using System.Data;
using Smark.Data;

namespace CostSys.DataAccess.Entities.PRO
{
#region DataObject

	[Serializable]
	public partial class COST_ACCOUNT : Smark.Data.Mappings.DataObject , CostSys.DataAccess.Entities.PRO.ICOST_ACCOUNT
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
				// The name passed to FieldChange is the same literal as the property name and as
				// the column in the static constructor. Keep all three matching when renaming.
				EntityState.FieldChange("ID");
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

		public COST_ACCOUNT() { }
		
		/// <summary>
		/// This runs once per type, so the eight FieldInfo objects are created a single time and
		/// shared by all instances.
		/// </summary>
		static COST_ACCOUNT()
		{
			id = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","ID");
			
			delete_flag = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","DELETE_FLAG");
			
			obj_id = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","OBJ_ID");
			
			account_id = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","ACCOUNT_ID");

			k2_flag = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT", "K2_FLAG");

			k2_time = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT", "K2_TIME");

			oper_id = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","OPER_ID");
			
			oper_time = new Smark.Data.FieldInfo("PRO_COST_ACCOUNT","OPER_TIME");
			
		}
		#endregion
	}

#endregion

}
