/*
 * Holds one payment-method row of a payment request: which method, how much, to which counterparty
 * and bank account, and whether it has been paid. Each setter stores the value and then calls
 * EntityState.FieldChange with the column name, so even writing an unchanged value marks that
 * column as changed. Getters return stored values as they are, so unset ints and doubles read as 0
 * and unset strings as null.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 功能：付款方式表
    /// 创建日期：2012-12-15
    /// </summary>
    [global::System.Serializable]
    public partial class REQUESTPAY_PAYTYPE : DataObject, IREQUESTPAY_PAYTYPE
    {
        /// <summary>
        /// 付款方式流水号
        /// </summary>
        public virtual int PAYMENT_TYPE_ID
        {
            get { return mPAYMENT_TYPE_ID; }
            set { mPAYMENT_TYPE_ID = value; EntityState.FieldChange("PAYMENT_TYPE_ID"); }
        }

        /// <summary>
        /// 付款申请ID
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            // REQUESTPAY_ID ties this row to its request. Nothing in this class checks that the
            // request exists or stops several rows from sharing the id.
            set { mREQUESTPAY_ID = value; EntityState.FieldChange("REQUESTPAY_ID"); }
        }

        /// <summary>
        /// 付款方式名称
        /// </summary>
        public virtual string PAYMENT_TYPE_NAME
        {
            get { return mPAYMENT_TYPE_NAME; }
            set { mPAYMENT_TYPE_NAME = value; EntityState.FieldChange("PAYMENT_TYPE_NAME"); }
        }

        /// <summary>
        /// 付款金额
        /// </summary>
        public virtual double APPLY_SUM
        {
            get { return mAPPLY_SUM; }
            // The class does not check that APPLY_SUM across the rows of one request adds up to
            // any total on the request itself.
            set { mAPPLY_SUM = value; EntityState.FieldChange("APPLY_SUM"); }
        }

        /// <summary>
        /// 对方单位
        /// </summary>
        public virtual string PARTNER_UNIT
        {
            get { return mPARTNER_UNIT; }
            set { mPARTNER_UNIT = value; EntityState.FieldChange("PARTNER_UNIT"); }
        }

        /// <summary>
        /// 对方单位名称
        /// </summary>
        public virtual string PARTNER_UNIT_NAME
        {
            get { return mPARTNER_UNIT_NAME; }
            set { mPARTNER_UNIT_NAME = value; EntityState.FieldChange("PARTNER_UNIT_NAME"); }
        }

        /// <summary>
        /// 银行开户信息
        /// </summary>
        public virtual string BANK_ACCOUNT
        {
            get { return mBANK_ACCOUNT; }
            set { mBANK_ACCOUNT = value; EntityState.FieldChange("BANK_ACCOUNT"); }
        }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public virtual string PARTNER_CARD_NO
        {
            get { return mPARTNER_CARD_NO; }
            // Card numbers are kept as strings, so leading zeros survive. No format or length
            // check is applied.
            set { mPARTNER_CARD_NO = value; EntityState.FieldChange("PARTNER_CARD_NO"); }
        }

        /// <summary>
        /// 付款状态1为尚未付款 2为已经付款
        /// </summary>
        public virtual string PAY_STATUS
        {
            get { return mPAY_STATUS; }
            // PAY_STATUS is text. Any string other than the two states in the summary is accepted
            // without a check.
            set { mPAY_STATUS = value; EntityState.FieldChange("PAY_STATUS"); }
        }

        /// <summary>
        /// 被删除标志，1-正常，0-删除
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); }
        }

        #region 字段信息
        /// <summary>
        /// These static FieldInfo values are built once at type initialisation and shared by every
        /// instance. Each holds the table and column strings exactly as written here.
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "GLIDE_NO");
        public static readonly FieldInfo payment_type_id = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAYMENT_TYPE_ID");
        public static readonly FieldInfo requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "REQUESTPAY_ID");
        public static readonly FieldInfo payment_type_name = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAYMENT_TYPE_NAME");
        public static readonly FieldInfo apply_sum = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "APPLY_SUM");
        public static readonly FieldInfo partner_unit = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PARTNER_UNIT");
        public static readonly FieldInfo partner_unit_name = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PARTNER_UNIT_NAME");
        public static readonly FieldInfo bank_account = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "BANK_ACCOUNT");
        public static readonly FieldInfo partner_card_no = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PARTNER_CARD_NO");
        public static readonly FieldInfo pay_status = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "PAY_STATUS");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_REQUESTPAY_PAYDETAIL", "DELETE_FLAG");
        #endregion
    }
}
