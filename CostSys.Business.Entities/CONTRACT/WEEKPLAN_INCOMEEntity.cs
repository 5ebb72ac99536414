namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划--预计收入 实体类
    /// </summary>
    public class WEEKPLAN_INCOMEEntity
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
        /// 科目
        /// </summary>
        public string INCOME_ACCOUNT { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public double INCOME_SUM { get; set; }
    }
}
