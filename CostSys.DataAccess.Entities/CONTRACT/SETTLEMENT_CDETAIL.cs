/*
 * Holds one row of CONTRACT_SETTLEMENT_CDETAIL, which carries both a SETTLEMENT_ID and a
 * CONTRACT_ID. It uses the same change-tracked pattern as SETTLEMENT: each setter stores the value
 * and then names its column to EntityState.FieldChange. The row repeats most of SETTLEMENT's
 * amount columns and adds CONTRACTDETAIL_ID, NOAPPLY_SUM and IS_MAIN. The static FieldInfo block
 * maps each property to its column on that table. No setter derives one amount from another or
 * checks a range, so every total is whatever the caller last assigned.
 */
using Smark.Data;
using Smark.Data.Mappings;
using System;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    #region SETTLEMENT_CDETAIL

    [Serializable]
    public partial class SETTLEMENT_CDETAIL : DataObject, ISETTLEMENT_CDETAIL
    {
        /// <summary>
        /// CONTRACTDETAIL_ID is kept separate from SETTLEMENT_ID. This column identifies the detail
        /// row, while SETTLEMENT_ID carries the value of SETTLEMENT.SETTLEMENT_ID.
        /// </summary>
        public virtual int CONTRACTDETAIL_ID
        {
            get { return mCONTRACTDETAIL_ID; }
            set { mCONTRACTDETAIL_ID = value; this.EntityState.FieldChange("CONTRACTDETAIL_ID"); }
        }
        /// <summary>
        /// SETTLEMENT_ID is an int, so it cannot be null. A detail row with no settlement assigned
        /// is recognisable only by its numeric value.
        /// </summary>
        public virtual int SETTLEMENT_ID
        {
            get { return mSETTLEMENT_ID; }
            set { mSETTLEMENT_ID = value; this.EntityState.FieldChange("SETTLEMENT_ID"); }
        }
        /// <summary>
        /// NOAPPLY_SUM_ADJUST and NOAPPLY_SUM below are independent columns. Setting one does not
        /// recompute the other, and SETTLEMENT has only the adjusted column.
        /// </summary>
        public virtual double NOAPPLY_SUM_ADJUST
        {
            get { return mNOAPPLY_SUM_ADJUST; }
            set { mNOAPPLY_SUM_ADJUST = value; this.EntityState.FieldChange("NOAPPLY_SUM_ADJUST"); }
        }
        public virtual double NOAPPLY_SUM
        {
            get { return mNOAPPLY_SUM; }
            set { mNOAPPLY_SUM = value; this.EntityState.FieldChange("NOAPPLY_SUM"); }
        }
        /// <summary>
        /// SEND_SUM and AUTHORIZE_SUM are stored independently. No relation between the two is
        /// enforced here.
        /// </summary>
        public virtual double SEND_SUM
        {
            get { return mSEND_SUM; }
            set { mSEND_SUM = value; this.EntityState.FieldChange("SEND_SUM"); }
        }
        public virtual double AUTHORIZE_SUM
        {
            get { return mAUTHORIZE_SUM; }
            set { mAUTHORIZE_SUM = value; this.EntityState.FieldChange("AUTHORIZE_SUM"); }
        }
        /// <summary>
        /// OPER_ID and OPER_TIME change only when a caller assigns them. The entity does not stamp
        /// the operator or the time when other columns change.
        /// </summary>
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
        public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            set { mCONTRACT_ID = value; this.EntityState.FieldChange("CONTRACT_ID"); }
        }
        /// <summary>
        /// IS_MAIN is an int, so values other than the 1 and 0 documented on is_main are accepted
        /// and stored unchanged.
        /// </summary>
        public virtual int IS_MAIN
        {
            get { return mIS_MAIN; }
            set { mIS_MAIN = value; this.EntityState.FieldChange("IS_MAIN"); }
        }
        /// <summary>
        /// CONTRACT_SUM is a double with no check, so a zero is stored like any other value if
        /// assigned.
        /// </summary>
        public virtual double CONTRACT_SUM
        {
            get { return mCONTRACT_SUM; }
            set { mCONTRACT_SUM = value; this.EntityState.FieldChange("CONTRACT_SUM"); }
        }
        public virtual double NOCOST_SUM
        {
            get { return mNOCOST_SUM; }
            set { mNOCOST_SUM = value; this.EntityState.FieldChange("NOCOST_SUM"); }
        }
        /// <summary>
        /// As on SETTLEMENT, USABLE_SUM is assigned, not computed. For NOCOST_SUM 800, APPLY_SUM
        /// 500 and WITHHOLD_SUM 100, the documented formula gives 800 - 600 = 200, which the caller
        /// must set.
        /// </summary>
        public virtual double USABLE_SUM
        {
            get { return mUSABLE_SUM; }
            set { mUSABLE_SUM = value; this.EntityState.FieldChange("USABLE_SUM"); }
        }
        public virtual double CHANGE_DECLEAR_SUM
        {
            get { return mCHANGE_DECLEAR_SUM; }
            set { mCHANGE_DECLEAR_SUM = value; this.EntityState.FieldChange("CHANGE_DECLEAR_SUM"); }
        }
        public virtual double APPLY_SUM
        {
            get { return mAPPLY_SUM; }
            set { mAPPLY_SUM = value; this.EntityState.FieldChange("APPLY_SUM"); }
        }
        public virtual double WITHHOLD_SUM
        {
            get { return mWITHHOLD_SUM; }
            set { mWITHHOLD_SUM = value; this.EntityState.FieldChange("WITHHOLD_SUM"); }
        }
        /// <summary>
        /// The formula documented on real_sum here is a sum of APPLY_SUM minus WITHHOLD_SUM. For a
        /// single row with 500 and 100 that is 400. The setter still stores whatever total the
        /// caller supplies.
        /// </summary>
        public virtual double REAL_SUM
        {
            get { return mREAL_SUM; }
            set { mREAL_SUM = value; this.EntityState.FieldChange("REAL_SUM"); }
        }
        public virtual double REQUESTPAY_SUM
        {
            get { return mREQUESTPAY_SUM; }
            set { mREQUESTPAY_SUM = value; this.EntityState.FieldChange("REQUESTPAY_SUM"); }
        }
        public virtual double NOPAY_SUM
        {
            get { return mNOPAY_SUM; }
            set { mNOPAY_SUM = value; this.EntityState.FieldChange("NOPAY_SUM"); }
        }
        /// <summary>
        /// DELETE_FLAG is a string, not a bool. Its values are not checked here, so filters must
        /// compare on the exact text stored.
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; this.EntityState.FieldChange("DELETE_FLAG"); }
        }
    } //end of SETTLEMENT_CDETAIL 

    #endregion SETTLEMENT_CDETAIL
    public partial class SETTLEMENT_CDETAIL
    {

        /// <summary>
        /// 结算合同类ID
        /// </summary>
        public static readonly FieldInfo contractdetail_id = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "CONTRACTDETAIL_ID");
        /// <summary>
        /// 结算ID
        /// </summary>
        public static readonly FieldInfo settlement_id = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "SETTLEMENT_ID");
        /// <summary>
        /// 调整后未完成量
        /// </summary>
        public static readonly FieldInfo noapply_sum_adjust = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "NOAPPLY_SUM_ADJUST");
        /// <summary>
        /// 未报审/缺进度款
        /// </summary>
        public static readonly FieldInfo noapply_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "NOAPPLY_SUM");
        /// <summary>
        /// 已送审总额
        /// </summary>
        public static readonly FieldInfo send_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "SEND_SUM");
        /// <summary>
        /// 已批准总额
        /// </summary>
        public static readonly FieldInfo authorize_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "AUTHORIZE_SUM");
        /// <summary>
        /// 经办人
        /// </summary>
        public static readonly FieldInfo oper_id = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "OPER_ID");
        /// <summary>
        /// 经办时间
        /// </summary>
        public static readonly FieldInfo oper_time = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "OPER_TIME");
        /// <summary>
        /// 合同ID
        /// </summary>
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "CONTRACT_ID");
        /// <summary>
        /// 是否主合同(1是0否)
        /// </summary>
        public static readonly FieldInfo is_main = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "IS_MAIN");
        /// <summary>
        /// 合同总价(零时不存)
        /// </summary>
        public static readonly FieldInfo contract_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "CONTRACT_SUM");
        /// <summary>
        /// 非策划外总额
        /// </summary>
        public static readonly FieldInfo nocost_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "NOCOST_SUM");
        /// <summary>
        /// NOCOST_SUM-(APPLY_SUM + WITHHOLD_SUM )
        /// </summary>
        public static readonly FieldInfo usable_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "USABLE_SUM");
        /// <summary>
        /// 变更洽商金额
        /// </summary>
        public static readonly FieldInfo change_declear_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "CHANGE_DECLEAR_SUM");
        /// <summary>
        /// 已报审总额
        /// </summary>
        public static readonly FieldInfo apply_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "APPLY_SUM");
        /// <summary>
        /// 预扣款
        /// </summary>
        public static readonly FieldInfo withhold_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "WITHHOLD_SUM");
        /// <summary>
        /// SUM(APPLY_SUM-WITHHOLD_SUM)
        /// </summary>
        public static readonly FieldInfo real_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "REAL_SUM");
        /// <summary>
        /// 已请款总额
        /// </summary>
        public static readonly FieldInfo requestpay_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "REQUESTPAY_SUM");
        /// <summary>
        /// 未付/缺工程款
        /// </summary>
        public static readonly FieldInfo nopay_sum = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "NOPAY_SUM");
        /// <summary>
        /// 删除标志
        /// </summary>
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_SETTLEMENT_CDETAIL", "DELETE_FLAG");
    }
}
