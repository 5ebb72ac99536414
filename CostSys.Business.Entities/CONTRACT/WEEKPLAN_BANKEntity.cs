namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划--银行存款 实体类
    /// </summary>
    public class WEEKPLAN_BANKEntity
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int GLIDE_NO { get; set; }//流水号
        /// <summary>
        /// 周计划ID
        /// </summary>
        public int WEEKPLAN_ID { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string PARTNER_CARD_NO { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public double BANK_BALANCE { get; set; }
    }
}
