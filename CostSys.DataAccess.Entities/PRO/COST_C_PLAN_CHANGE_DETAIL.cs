/*
 * Maps a row of PRO_COST_C_PLAN_CHANGE_DETAIL, one line of a plan change. It ties a CHANGE_ID and
 * a PLAN_DETAIL_ID together with cost, estimate, old and new fee amounts, a plan type, operator
 * fields and a PAR_ID. Each setter writes its backing field and then names the column to
 * EntityState.FieldChange. The static constructor builds sixteen FieldInfo objects for the table
 * once, before first use. None of the amounts is derived from another inside this type.
 */
using System;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.SqlClient;
namespace CostSys.DataAccess.Entities.PRO
{
	///<summary>
	///成本计划变更明细
	///</summary>
	[Serializable]
	public partial class COST_C_PLAN_CHANGE_DETAIL : DataObject,ICOST_C_PLAN_CHANGE_DETAIL
	{
		///<summary>
		///变更明细ID
		///</summary>
		public virtual int CHANGE_DETAIL_ID
		{
			get
			{
				return this.mCHANGE_DETAIL_ID;
			}
			set
			{
				this.mCHANGE_DETAIL_ID = value;
				// CHANGE_DETAIL_ID is stored before the change is reported. Assigning the same
				// value again still reports "CHANGE_DETAIL_ID".
				this.EntityState.FieldChange("CHANGE_DETAIL_ID");
			}
		}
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
				// CHANGE_ID is an int that is not verified against any change row. A detail that
				// is never assigned one keeps 0.
				this.EntityState.FieldChange("CHANGE_ID");
			}
		}
		///<summary>
		///计划明细ID
		///</summary>
		public virtual int PLAN_DETAIL_ID
		{
			get
			{
				return this.mPLAN_DETAIL_ID;
			}
			set
			{
				this.mPLAN_DETAIL_ID = value;
				this.EntityState.FieldChange("PLAN_DETAIL_ID");
			}
		}
		///<summary>
		///变更展示id
		///</summary>
		public virtual string PLAN_DETAIL_DISPLAY_ID
		{
			get
			{
				return this.mPLAN_DETAIL_DISPLAY_ID;
			}
			set
			{
				this.mPLAN_DETAIL_DISPLAY_ID = value;
				this.EntityState.FieldChange("PLAN_DETAIL_DISPLAY_ID");
			}
		}
		///<summary>
		///变更名称
		///</summary>
		public virtual string PLAN_DETAIL_NAME
		{
			get
			{
				return this.mPLAN_DETAIL_NAME;
			}
			set
			{
				this.mPLAN_DETAIL_NAME = value;
				this.EntityState.FieldChange("PLAN_DETAIL_NAME");
			}
		}
		///<summary>
		///成本科目金额
		///</summary>
		public virtual double COST_SUM
		{
			get
			{
				return this.mCOST_SUM;
			}
			set
			{
				this.mCOST_SUM = value;
				// COST_SUM and EXCEPT_SUM are separate doubles. Setting one never adjusts the
				// other.
				this.EntityState.FieldChange("COST_SUM");
			}
		}
		///<summary>
		///成本科目预估金额
		///</summary>
		public virtual double EXCEPT_SUM
		{
			get
			{
				return this.mEXCEPT_SUM;
			}
			set
			{
				this.mEXCEPT_SUM = value;
				this.EntityState.FieldChange("EXCEPT_SUM");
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
				// OLD_PLAN_FEE and NEW_PLAN_FEE are plain stored values. Moving a line from 500.0
				// to 650.0 needs both setters, and the difference of 150.0 is not kept by this
				// type.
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
				// Doubles carry binary rounding. For example, summing 0.1 ten times gives
				// 0.9999999999999999, so totals built from these fields may not equal a decimal
				// figure exactly.
				this.EntityState.FieldChange("NEW_PLAN_FEE");
			}
		}
		///<summary>
		///已激活
		///</summary>
		public virtual double COST_ACTIVE
		{
			get
			{
				return this.mCOST_ACTIVE;
			}
			set
			{
				this.mCOST_ACTIVE = value;
				this.EntityState.FieldChange("COST_ACTIVE");
			}
		}
		///<summary>
		///合同金额
		///</summary>
		public virtual double COST_CHANGE_FEE
		{
			get
			{
				return this.mCOST_CHANGE_FEE;
			}
			set
			{
				this.mCOST_CHANGE_FEE = value;
				// COST_ACTIVE and COST_CHANGE_FEE are also doubles, and each one reports only its
				// own column when set.
				this.EntityState.FieldChange("COST_CHANGE_FEE");
			}
		}
		///<summary>
		///成本计划类型
		///</summary>
		public virtual string PLAN_TYPE
		{
			get
			{
				return this.mPLAN_TYPE;
			}
			set
			{
				this.mPLAN_TYPE = value;
				// PLAN_TYPE is a free string; no list of allowed values is checked here.
				this.EntityState.FieldChange("PLAN_TYPE");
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
		///<summary>
		///父节点ID
		///</summary>
		public virtual int PAR_ID
		{
			get
			{
				return this.mPAR_ID;
			}
			set
			{
				this.mPAR_ID = value;
				// PAR_ID is a plain int. A detail that is never given a parent keeps 0.
				this.EntityState.FieldChange("PAR_ID");
			}
		}
		/// <summary>
		/// Runs once before the type's first use. Each column string here is also the argument its
		/// setter passes to FieldChange; for example, "PLAN_DETAIL_DISPLAY_ID" appears in both
		/// places.
		/// </summary>
		static COST_C_PLAN_CHANGE_DETAIL()
		{
			change_detail_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","CHANGE_DETAIL_ID");
			change_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","CHANGE_ID");
			plan_detail_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","PLAN_DETAIL_ID");
			plan_detail_display_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","PLAN_DETAIL_DISPLAY_ID");
			plan_detail_name = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","PLAN_DETAIL_NAME");
			cost_sum = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","COST_SUM");
			except_sum = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","EXCEPT_SUM");
			old_plan_fee = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","OLD_PLAN_FEE");
			new_plan_fee = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","NEW_PLAN_FEE");
			cost_active = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","COST_ACTIVE");
			cost_change_fee = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","COST_CHANGE_FEE");
			plan_type = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","PLAN_TYPE");
			oper_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","OPER_ID");
			oper_time = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","OPER_TIME");
			delete_flag = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","DELETE_FLAG");
			par_id = new FieldInfo("PRO_COST_C_PLAN_CHANGE_DETAIL","PAR_ID");

		}
	}
}
