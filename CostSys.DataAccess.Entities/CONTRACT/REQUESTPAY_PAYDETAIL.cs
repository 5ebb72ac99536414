/*
 * Holds one payment-detail row, linked to a payment request, a contract plan and a contract by
 * their integer ids. Each setter stores the value and then reports its column name to
 * EntityState.FieldChange, even for an unchanged value. Static FieldInfo values name the
 * CONTRACT_REQUESTPAY_PAYDETAIL table for every column.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 付款明细表
    /// </summary>
    [global::System.Serializable]
    public partial class REQUESTPAY_PAYDETAIL : DataObject, IREQUESTPAY_PAYDETAIL
    {
        /// <summary>
        /// 付款流水号
        /// </summary>
        public virtual int GLIDE_NO
        {
            get { return mGLIDE_NO; }
            set { mGLIDE_NO = value; EntityState.FieldChange("GLIDE_NO"); }
        }

        /// <summary>
        /// 付款申请ID
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            // REQUESTPAY_ID is the only link to the parent request held here. Nothing in this
            // class checks that the request exists or stops several rows from sharing it.
            set { mREQUESTPAY_ID = value; EntityState.FieldChange("REQUESTPAY_ID"); }
        }

        /// <summary>
        /// 付款条件（付款说明）
        /// </summary>
        public virtual string PAY_CONDITION
        {
            get { return mPAY_CONDITION; }
            set { mPAY_CONDITION = value; EntityState.FieldChange("PAY_CONDITION"); }
        }

        /// <summary>
        /// 付款比例（0-1截取）
        /// </summary>
        public virtual double PAY_SCALE
        {
            get { return mPAY_SCALE; }
            // The setter accepts any double, so keeping PAY_SCALE between 0 and 1 is up to
            // callers. A value such as 1.5 is stored and flagged as changed like any other.
            set { mPAY_SCALE = value; EntityState.FieldChange("PAY_SCALE"); }
        }

        /// <summary>
        /// 可付款金额
        /// </summary>
        public virtual double PAY_CAN_SUM
        {
            get { return mPAY_CAN_SUM; }
            // PAY_CAN_SUM and PAY_SUM are set independently. The class neither checks PAY_SUM
            // against PAY_CAN_SUM nor computes either from PAY_SCALE.
            set { mPAY_CAN_SUM = value; EntityState.FieldChange("PAY_CAN_SUM"); }
        }

        /// <summary>
        /// 付款金额
        /// </summary>
        public virtual double PAY_SUM
        {
            get { return mPAY_SUM; }
            set { mPAY_SUM = value; EntityState.FieldChange("PAY_SUM"); }
        }

        /// <summary>
        /// 被删除标志，1-正常，0-删除
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // Setting DELETE_FLAG only records a column change, and nothing here removes the row.
            set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); }
        }

        /// <summary>
        /// 合同计划ID
        /// </summary>
        public virtual int CONTRACT_PLAN_ID
        {
            get { return mCONTRACT_PLAN_ID; }
            set { mCONTRACT_PLAN_ID = value; EntityState.FieldChange("CONTRACT_PLAN_ID"); }
        }

        /// <summary>
        /// 合同ID
        /// </summary>
        public virtual int CONTRACT_ID
        {
            get { return mCONTRACT_ID; }
            set { mCONTRACT_ID = value; EntityState.FieldChange("CONTRACT_ID"); }
        }

        #region 字段信息
        /// <summary>
        /// The FieldInfo column strings must match the names passed to FieldChange in the setters
        /// above, because both identify the same column.
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "GLIDE_NO");
        public static readonly FieldInfo requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "REQUESTPAY_ID");
        public static readonly FieldInfo pay_condition = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAY_CONDITION");
        public static readonly FieldInfo pay_scale = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAY_SCALE");
        public static readonly FieldInfo pay_can_sum = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAY_CAN_SUM");
        public static readonly FieldInfo pay_sum = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAY_SUM");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "DELETE_FLAG");
        public static readonly FieldInfo contract_plan_id = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "CONTRACT_PLAN_ID");
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "CONTRACT_ID");
        #endregion
    }
}
