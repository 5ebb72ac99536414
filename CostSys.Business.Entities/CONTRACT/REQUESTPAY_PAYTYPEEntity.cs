namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  请款-付款方式实体
    /// </summary>
    public class REQUESTPAY_PAYTYPEEntity
    {
        /// <summary>
        /// 付款方式ID
        /// </summary>
        public int PAYMENT_TYPE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 请款主表ID
        /// </summary>
        public int REQUESTPAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PAYMENT_TYPE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 申请付款金额
        /// </summary>
        public double APPLY_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 收款人
        /// </summary>
        public string PARTNER_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 收款人全称
        /// </summary>
        public string PARTNER_UNIT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BANK_ACCOUNT
        {
            get;
            set;
        }
        /// <summary>
        /// 个人账号
        /// </summary>
        public string PARTNER_CARD_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 付款情况
        /// </summary>
        public string PAY_STATUS
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public string DELETE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public double PAY_SUM
        {
            get;
            set;
        }
    }
}
