namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 资金周计划--周计划 实体类
    /// </summary>
    public class WEEKPLANEntity2
    {
        /// <summary>
        /// 周计划ID
        /// </summary>
        public int WEEKPLAN_ID { get; set; }
        /// <summary>
        /// 周计划编码
        /// </summary>
        public string WEEKPLAN_DISPLAY_ID { get; set; }
        /// <summary>
        /// 上报单位ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 本公司ID
        /// </summary>
        public int COMPANY_ID { get; set; }
        /// <summary>
        /// 计划时间起
        /// </summary>
        public string BEGIN_DATE { get; set; }
        /// <summary>
        /// 计划时间至
        /// </summary>
        public string END_DATE { get; set; }
        /// <summary>
        /// 银行存款
        /// </summary>
        public double BANK_SAVE { get; set; }
        /// <summary>
        /// 预计收入
        /// </summary>
        public double PLAN_IN { get; set; }
        /// <summary>
        /// 预计支出
        /// </summary>
        public double PLAN_OUT { get; set; }
        /// <summary>
        /// 上周实际支付
        /// </summary>
        public double LASTWEEK_PAID { get; set; }
        /// <summary>
        /// 计划周末结存
        /// </summary>
        public double PLAN_BALANCE { get; set; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// K2流程状态
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2状态时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string LOGIN_NAME { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string COMPANY_NAME { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 公司编码
        /// </summary>
        public string COMPANY_DISPLAY_ID { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string WEEKPLAN_TYPE { get; set; }
        /// <summary>
        /// 工作流ID
        /// </summary>
        public string PROCESSID { get; set; }
    }
}
