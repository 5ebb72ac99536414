namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  合同-计划成本表
    /// </summary>
    public class PLANEntity2
    {
        /// <summary>
        /// 序列
        /// </summary>
        public int GLIDE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 执行计划ID
        /// </summary>
        public int PRO_PLAN_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 本次计划金额
        /// </summary>
        public double CURR_PLAN_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string SOURCE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 费用申请ID
        /// </summary>
        public int FEE_APPROVAL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 超付金额
        /// </summary>
        public double EXCEPT_SUM
        {
            get;
            set;
        }
        /// <summary>
        /// 对象ID
        /// </summary>
        public int OBJ_ID
        {
            get;
            set;
        }
    }
}
