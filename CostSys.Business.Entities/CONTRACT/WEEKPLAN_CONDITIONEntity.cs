namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划 指标 实体类
    /// </summary>
    public class WEEKPLAN_CONDITIONEntity
    {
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
        /// 用途对象名称
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string STATUS { get; set; }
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
