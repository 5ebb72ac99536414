namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 修改付款方
    /// </summary>

    public class ACCOUNT_UPDATEEntity
    {
        /// <summary>
        /// ACCOUNT_UPDATEID主键ID
        /// </summary>
        public int AU_ID { get; set; }
        /// <summary>
        /// DISPLAYID显示ID
        /// </summary>
        public string AU_DISPLAY_ID { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 客体名称
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 客体显示ID
        /// </summary>
        public string OBJ_DISPLAY_ID { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public int COMPANY_ID { get; set; }
        /// <summary>
        /// 请款ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }
        /// <summary>
        /// 请款显示ID
        /// </summary>
        public string REQUESTPAY_DISPLAY_ID { get; set; }
        /// <summary>
        /// 原供应商
        /// </summary>
        public string OLD_PARTNER_UNIT { get; set; }
        /// <summary>
        /// 原银行账号
        /// </summary>
        public string OLD_BANK_ACCOUNT { get; set; }
        /// <summary>
        /// 原付款帐号
        /// </summary>
        public string OLD_CARDNO { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>
        public string PARTNER_UNIT { get; set; }
        /// <summary>
        /// 银行帐号
        /// </summary>
        public string BANK_ACCOUNT { get; set; }
        /// <summary>
        /// 付款帐号
        /// </summary>
        public string PARTNER_CARD_NO { get; set; }
        /// <summary>
        /// K2状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2JOB时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 最新请款编号
        /// </summary>
        public string REAL_SUM { get; set; }
        /// <summary>
        /// 基本类型
        /// </summary>
        public string JBLX { get; set; }
        public string PROCESSID { get; set; }
    }
}
