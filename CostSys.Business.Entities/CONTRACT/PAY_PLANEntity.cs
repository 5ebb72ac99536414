namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  合同-付款计划
    /// </summary>
    public class PAY_PLANEntity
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
        /// 合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同名称
        /// </summary>
        public string CONTRACT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 是否主合同
        /// </summary>
        public string ISMAIN
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// 付款日期
        /// </summary>
        public string PAY_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 付款比例
        /// </summary>
        public double PAY_PERCENT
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
        /// <summary>
        /// 操作员
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 主付款计划原金额
        /// </summary>
        public double OLD_PAY_SUM
        {
            get;
            set;
        }
    }
}
