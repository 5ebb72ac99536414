/*
 * Maps a row of PRO_COST_C_PLAN_CHANGE, which records a change of plan amount: an old and a new
 * fee, a P_PLAN_ID, a version string, a reason, and K2 and operator fields. Every setter stores
 * its value and then reports the column name to EntityState.FieldChange. The static constructor
 * builds the thirteen FieldInfo objects once, before the type is first used. No property is
 * computed from another.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///成本计划变更
	///</summary>
	[Serializable]
	public partial class COST_C_PLAN_CHANGE : DataObject,ICOST_C_PLAN_CHANGE
	{
		///<summary>
		///变更ID
		///</summary>
		public virtual int CHANGE_ID
		{
			get
			{
				return this.mCHANGE_ID;
			}
			set
			{
				this.mCHANGE_ID = value;
				// CHANGE_ID is this type's first column. Its reported name "CHANGE_ID" matches
				// change_id in the static constructor.
				this.EntityState.FieldChange("CHANGE_ID");
			}
		}
		///<summary>
		///变更展示ID
		///</summary>
		public virtual string CHANGE_DISPLAY_ID
		{
			get
			{
				return this.mCHANGE_DISPLAY_ID;
			}
			set
			{
				this.mCHANGE_DISPLAY_ID = value;
				this.EntityState.FieldChange("CHANGE_DISPLAY_ID");
			}
		}
		///<summary>
		///目标ID
		///</summary>
		public virtual int OBJ_ID
		{
			get
			{
				return this.mOBJ_ID;
			}
			set
			{
				this.mOBJ_ID = value;
				this.EntityState.FieldChange("OBJ_ID");
			}
		}
		///<summary>
		///父计划id
		///</summary>
		public virtual int P_PLAN_ID
		{
			get
			{
				return this.mP_PLAN_ID;
			}
			set
			{
				this.mP_PLAN_ID = value;
				// P_PLAN_ID is a bare int. It is not checked against any plan, and it reads 0
				// until it is set.
				this.EntityState.FieldChange("P_PLAN_ID");
			}
		}
		///<summary>
		///计划版本
		///</summary>
		public virtual string PLAN_VERSION
		{
			get
			{
				return this.mPLAN_VERSION;
			}
			set
			{
				this.mPLAN_VERSION = value;
				// PLAN_VERSION is kept as text, so versions compare as strings rather than numbers
				// if compared at all. For example, "10" sorts before "9".
				this.EntityState.FieldChange("PLAN_VERSION");
			}
		}
		///<summary>
		///原计划金额
		///</summary>
		public virtual double OLD_PLAN_FEE
		{
			get
			{
				return this.mOLD_PLAN_FEE;
			}
			set
			{
				this.mOLD_PLAN_FEE = value;
				// OLD_PLAN_FEE and NEW_PLAN_FEE are independent doubles. Recording a change from
				// 1000.0 to 1200.0 means setting both, which makes two FieldChange calls; the
				// 200.0 difference is not stored anywhere in this type.
				this.EntityState.FieldChange("OLD_PLAN_FEE");
			}
		}
		///<summary>
		///变更计划金额
		///</summary>
		public virtual double NEW_PLAN_FEE
		{
			get
			{
				return this.mNEW_PLAN_FEE;
			}
			set
			{
				this.mNEW_PLAN_FEE = value;
				this.EntityState.FieldChange("NEW_PLAN_FEE");
			}
		}
		///<summary>
		///操作人ID
		///</summary>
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
		///<summary>
		///操作时间
		///</summary>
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
		///<summary>
		///K2标志
		///</summary>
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
		///<summary>
		///K2时间
		///</summary>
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
		///<summary>
		///变更原因
		///</summary>
		public virtual string CHANGE_REASON
		{
			get
			{
				return this.mCHANGE_REASON;
			}
			set
			{
				this.mCHANGE_REASON = value;
				// CHANGE_REASON accepts any string, including empty or null, and stores it
				// unchanged.
				this.EntityState.FieldChange("CHANGE_REASON");
			}
		}
		///<summary>
		///删除标记
		///</summary>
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
		/// <summary>
		/// Runs once per type before first use. Every FieldInfo pairs PRO_COST_C_PLAN_CHANGE with a
		/// column string that matches the setter's FieldChange argument.
		/// </summary>
		static COST_C_PLAN_CHANGE()
		{
			change_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE","CHANGE_ID");
			change_display_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE","CHANGE_DISPLAY_ID");
			obj_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE","OBJ_ID");
			p_plan_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE","P_PLAN_ID");
			plan_version = new FieldInfo("PRO_COST_C_PLAN_CHANGE","PLAN_VERSION");
			old_plan_fee = new FieldInfo("PRO_COST_C_PLAN_CHANGE","OLD_PLAN_FEE");
			new_plan_fee = new FieldInfo("PRO_COST_C_PLAN_CHANGE","NEW_PLAN_FEE");
			oper_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_C_PLAN_CHANGE","OPER_TIME");
			k2_flag = new FieldInfo("PRO_COST_C_PLAN_CHANGE","K2_FLAG");
			k2_time = new FieldInfo("PRO_COST_C_PLAN_CHANGE","K2_TIME");
			change_reason = new FieldInfo("PRO_COST_C_PLAN_CHANGE","CHANGE_REASON");
			delete_flag = new FieldInfo("PRO_COST_C_PLAN_CHANGE","DELETE_FLAG");

		}
	}
}
