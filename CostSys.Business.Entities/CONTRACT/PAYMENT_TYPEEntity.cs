namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 共有请款单款项类型明细
    /// </summary>
    public class PAYMENT_TYPEEntity
    {
        /// <summary>
        /// 请款类型ID
        /// </summary>
        public int PAYMENT_TYPE_ID { get; set; }
        /// <summary>
        /// 请款ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }
        /// <summary>
        /// 请款类型名称
        /// </summary>
        public string PAYMENT_TYPE_NAME { get; set; }
        /// <summary>
        /// 租价金额
        /// </summary>
        public double APPLY_SUM { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string PARTNER_UNIT { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string PARTNER_UNIT_NAME { get; set; }
        /// <summary>
        /// 银行帐号
        /// </summary>
        public string BANK_ACCOUNT { get; set; }
        /// <summary>
        /// 付款帐号
        /// </summary>
        public string PARTNER_CARD_NO { get; set; }
        /// <summary>
        /// 付款状态
        /// </summary>
        public string PAY_STATUS { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }

    }
}
