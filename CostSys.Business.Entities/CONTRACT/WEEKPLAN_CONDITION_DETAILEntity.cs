namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划 指标详细 实体类
    /// </summary>
    public class WEEKPLAN_CONDITION_DETAILEntity
    {
        /// <summary>
        /// 指标详细ID
        /// </summary>
        public string CONDITION_DETAIL_ID { get; set; }
        /// <summary>
        /// 指标ID
        /// </summary>
        public string CONDITION_ID { get; set; }
        /// <summary>
        /// 指标名称
        /// </summary>
        public string CONDITION_NAME { get; set; }
        /// <summary>
        /// 用途对象id
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 指标详细类别
        /// </summary>
        public string CONDITION_KEY { get; set; }
        /// <summary>
        /// 指标详细类别值
        /// </summary>
        public string CONDITION_VALUE { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OPER_ID { get; set; }
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string OPER_NAME { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
    }
}
