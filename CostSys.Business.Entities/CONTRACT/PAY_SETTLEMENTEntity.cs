namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 付款结算
    /// </summary>
    public class PAY_SETTLEMENTEntity
    {
        /// <summary>
        /// 请款结算ID
        /// </summary>
        public string SETTLEMENT_ID { get; set; }
        /// <summary>
        /// 请款结算显示ID
        /// </summary>
        public string SETTLEMENT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 请款ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }

        /// <summary>
        /// NCC状态
        /// </summary>
        public string NCC_STATUS { get; set; }

        /// <summary>
        /// 打款金额
        /// </summary>
        public double PARMAL_MONEY { get; set; }

        /// <summary>
        /// 制单人
        /// </summary>
        public string BILL_MAKER { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }

    }
}
