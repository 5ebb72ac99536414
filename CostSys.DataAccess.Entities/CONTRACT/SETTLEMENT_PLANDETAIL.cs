/*
 * Holds one row of CONTRACT_SETTLEMENT_PLANDETAIL, which ties a SETTLEMENT_ID and a CONTRACT_ID to
 * a PLAN_ID. Each row carries two amounts, BEFORE_SUM and BACK_SUM. As with the other settlement
 * entities, each setter writes its value and then reports the column name to
 * EntityState.FieldChange. The static FieldInfo block names every column on that table.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region SETTLEMENT_PLANDETAIL

    [Serializable]
    public partial class SETTLEMENT_PLANDETAIL : DataObject, ISETTLEMENT_PLANDETAIL
    {
        /// <summary>
        /// PLANDETAIL_ID identifies this row. SETTLEMENT_ID, CONTRACT_ID and PLAN_ID below are the
        /// links; as ints they cannot be null, so an unset link shows only as a number.
        /// </summary>
        public virtual int PLANDETAIL_ID
        {
            get { return mPLANDETAIL_ID; }
            set { mPLANDETAIL_ID = value; this.EntityState.FieldChange("PLANDETAIL_ID"); }
        }
        public virtual int SETTLEMENT_ID
        {
            get { return mSETTLEMENT_ID; }
            set { mSETTLEMENT_ID = value; this.EntityState.FieldChange("SETTLEMENT_ID"); }
        }
        public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            set { mCONTRACT_ID = value; this.EntityState.FieldChange("CONTRACT_ID"); }
        }
        public virtual int PLAN_ID
        {
            get { return mPLAN_ID; }
            set { mPLAN_ID = value; this.EntityState.FieldChange("PLAN_ID"); }
        }
        /// <summary>
        /// BEFORE_SUM and BACK_SUM are separate doubles. Neither setter checks one against the
        /// other or rejects a negative amount.
        /// </summary>
        public virtual double BEFORE_SUM
        {
            get { return mBEFORE_SUM; }
            set { mBEFORE_SUM = value; this.EntityState.FieldChange("BEFORE_SUM"); }
        }
        public virtual double BACK_SUM
        {
            get { return mBACK_SUM; }
            set { mBACK_SUM = value; this.EntityState.FieldChange("BACK_SUM"); }
        }
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set { mOPER_ID = value; this.EntityState.FieldChange("OPER_ID"); }
        }
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set { mOPER_TIME = value; this.EntityState.FieldChange("OPER_TIME"); }
        }
        /// <summary>
        /// As elsewhere, DELETE_FLAG is plain text. Setting it removes nothing by itself.
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
    } //end of SETTLEMENT_PLANDETAIL

    #endregion SETTLEMENT_PLANDETAIL
    public partial class SETTLEMENT_PLANDETAIL
    {

        /// <summary>
        /// Each descriptor repeats the table name, so renaming the table means changing every line
        /// in this block.
        /// </summary>
        public static readonly FieldInfo plandetail_id = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "PLANDETAIL_ID");
        /// <summary>
        /// 结算ID
        /// </summary>
        public static readonly FieldInfo settlement_id = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "SETTLEMENT_ID");
        /// <summary>
        /// 合同ID
        /// </summary>
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "CONTRACT_ID");
        /// <summary>
        /// 进度ID
        /// </summary>
        public static readonly FieldInfo plan_id = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "PLAN_ID");
        /// <summary>
        /// 核定金额
        /// </summary>
        public static readonly FieldInfo before_sum = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "BEFORE_SUM");
        /// <summary>
        /// 允许向后调整金额
        /// </summary>
        public static readonly FieldInfo back_sum = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "BACK_SUM");
        /// <summary>
        /// 经办人
        /// </summary>
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "OPER_ID");
        /// <summary>
        /// 经办时间
        /// </summary>
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "OPER_TIME");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_SETTLEMENT_PLANDETAIL", "DELETE_FLAG");
    }
}
