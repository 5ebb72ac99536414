/*
 * Wraps a PRO_COST_CONTRACT_PLAN row in an object with seven properties, one per column, typed
 * int, string or double. The static constructor builds each column's FieldInfo once, pairing the
 * table name with the column name. Reads return the backing field directly. Writes store the new
 * value and then pass the same column name to the inherited EntityState through FieldChange, so
 * change tracking and the FieldInfo descriptors share one set of column names.
 */
namespace CostSys.DataAccess.Entities.PRO
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    /// <summary>
    /// 合约规划数据实体类
    /// </summary>
    [Serializable]
    public partial class COST_CONTRACT_PLAN : DataObject, ICOST_CONTRACT_PLAN
    {
        /// <summary>
        /// Every FieldInfo uses the table string PRO_COST_CONTRACT_PLAN, which has a PRO_ prefix
        /// the class name lacks. When tracing where columns are used, search for that string rather
        /// than the class name.
        /// </summary>
        static COST_CONTRACT_PLAN()
        {
            p_plan_id = new FieldInfo("PRO_COST_CONTRACT_PLAN", "P_PLAN_ID");
            obj_id = new FieldInfo("PRO_COST_CONTRACT_PLAN", "OBJ_ID");
            plan_detail_id = new FieldInfo("PRO_COST_CONTRACT_PLAN", "PLAN_DETAIL_ID");
            delete_flag = new FieldInfo("PRO_COST_CONTRACT_PLAN", "DELETE_FLAG");
            oper_id = new FieldInfo("PRO_COST_CONTRACT_PLAN", "OPER_ID");
            oper_time = new FieldInfo("PRO_COST_CONTRACT_PLAN", "OPER_TIME");
            plan_fee = new FieldInfo("PRO_COST_CONTRACT_PLAN", "PLAN_FEE");
        }

        /// <summary>
        /// 规划ID
        /// </summary>
        public virtual int P_PLAN_ID
        {
            get
            {
                return this.mP_PLAN_ID;
            }
            set
            {
                this.mP_PLAN_ID = value;
                // Tracking runs after the store, so a getter called right after the setter already
                // returns the new P_PLAN_ID.
                base.EntityState.FieldChange("P_PLAN_ID");
            }
        }

        /// <summary>
        /// 对象ID
        /// </summary>
        public virtual int OBJ_ID
        {
            get
            {
                return this.mOBJ_ID;
            }
            set
            {
                this.mOBJ_ID = value;
                // OBJ_ID and PLAN_DETAIL_ID are set independently. Nothing here keeps them
                // consistent with each other or with P_PLAN_ID.
                base.EntityState.FieldChange("OBJ_ID");
            }
        }

        /// <summary>
        /// 明细ID
        /// </summary>
        public virtual int PLAN_DETAIL_ID
        {
            get
            {
                return this.mPLAN_DETAIL_ID;
            }
            set
            {
                this.mPLAN_DETAIL_ID = value;
                base.EntityState.FieldChange("PLAN_DETAIL_ID");
            }
        }

        /// <summary>
        /// 删除标志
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
                base.EntityState.FieldChange("DELETE_FLAG");
            }
        }

        /// <summary>
        /// 操作用户ID
        /// </summary>
        public virtual int OPER_ID
        {
            get
            {
                return this.mOPER_ID;
            }
            set
            {
                this.mOPER_ID = value;
                // OPER_ID and OPER_TIME are not linked: assigning the operator leaves OPER_TIME
                // unchanged, so each needs its own assignment.
                base.EntityState.FieldChange("OPER_ID");
            }
        }

        /// <summary>
        /// 操作时间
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
                base.EntityState.FieldChange("OPER_TIME");
            }
        }

        /// <summary>
        /// 计划金额
        /// </summary>
        public virtual double PLAN_FEE
        {
            get
            {
                return this.mPLAN_FEE;
            }
            // PLAN_FEE is a double, so amounts use binary floating point. For example, 0.1 + 0.2
            // gives 0.30000000000000004, so totals built from these values may need rounding for
            // display.
            set
            {
                this.mPLAN_FEE = value;
                base.EntityState.FieldChange("PLAN_FEE");
            }
        }
    }
}
