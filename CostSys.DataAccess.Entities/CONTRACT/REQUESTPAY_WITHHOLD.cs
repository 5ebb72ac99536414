/*
 * Holds one withholding line of a payment request, keyed by GLIDE_NO and tied to the request and
 * contract by their ids, with a type and an amount. Setters store the value and then report the
 * column name to EntityState.FieldChange. Static FieldInfo values name the
 * CONTRACT_REQUESTPAY_WITHHOLD table for each column.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 扣款明细表
    /// </summary>
    [global::System.Serializable]
    public partial class REQUESTPAY_WITHHOLD : DataObject, IREQUESTPAY_WITHHOLD
    {
        /// <summary>
        /// 代扣流水号
        /// </summary>
        public virtual int GLIDE_NO
        {
            get { return mGLIDE_NO; }
            set { mGLIDE_NO = value; EntityState.FieldChange("GLIDE_NO"); }
        }

        /// <summary>
        /// 代扣款ID
        /// </summary>
        public virtual int WITHHOLD_ID
        {
            get { return mWITHHOLD_ID; }
            set { mWITHHOLD_ID = value; EntityState.FieldChange("WITHHOLD_ID"); }
        }

        /// <summary>
        /// 代扣类型
        /// </summary>
        public virtual string WITHHOLD_TYPE
        {
            get { return mWITHHOLD_TYPE; }
            // WITHHOLD_TYPE is free text with no list of allowed values enforced here.
            set { mWITHHOLD_TYPE = value; EntityState.FieldChange("WITHHOLD_TYPE"); }
        }

        /// <summary>
        /// 代扣金额
        /// </summary>
        public virtual double WITHHOLD_SUM
        {
            get { return mWITHHOLD_SUM; }
            // These lines are not summed into a request's WITHHOLD_SUM by this class, so that
            // total changes only when a caller writes it.
            set { mWITHHOLD_SUM = value; EntityState.FieldChange("WITHHOLD_SUM"); }
        }

        /// <summary>
        /// 被删除标志，1-正常，0-删除
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // Setting DELETE_FLAG only records a column change, and nothing here removes the row,
            // so readers must filter on the flag.
            set { mDELETE_FLAG = value; EntityState.FieldChange("DELETE_FLAG"); }
        }

        /// <summary>
        /// 付款申请ID
        /// </summary>
        public virtual int REQUESTPAY_ID
        {
            get { return mREQUESTPAY_ID; }
            set { mREQUESTPAY_ID = value; EntityState.FieldChange("REQUESTPAY_ID"); }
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
        /// Column strings here must stay identical to the names passed to FieldChange in the
        /// setters above.
        /// </summary>
        public static readonly FieldInfo glide_no = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "GLIDE_NO");
        public static readonly FieldInfo withhold_id = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "WITHHOLD_ID");
        public static readonly FieldInfo withhold_type = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "WITHHOLD_TYPE");
        public static readonly FieldInfo withhold_sum = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "WITHHOLD_SUM");
        public static readonly FieldInfo delete_flag = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "DELETE_FLAG");
        public static readonly FieldInfo requestpay_id = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "REQUESTPAY_ID");
        public static readonly FieldInfo contract_id = new FieldInfo("CONTRACT_REQUESTPAY_WITHHOLD", "CONTRACT_ID");
        #endregion
    }
}
