namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    public class SETTLEMENTEntity2
    {
        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public string CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }

        /// <summary>
        /// 获取或设置合同总价
        /// </summary>
        public double CONTRACT_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计非费用金额
        /// </summary>
        public double NOCOST_SUM { get; set; }

        /// <summary>
        /// 获取或设置剩余合同款
        /// </summary>
        public double USABLE_SUM { get; set; }

        /// <summary>
        /// 获取或设置确认费用
        /// </summary>
        public double CONFIRM_FEE { get; set; }

        /// <summary>
        /// 获取或设置实施过程中费用金额
        /// </summary>
        public double APPLY_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计扣罚款
        /// </summary>
        public double WITHHOLD_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计作用金额
        /// </summary>
        public double REAL_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计付款金额
        /// </summary>
        public double PAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置应付未付款
        /// </summary>
        public double NOPAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置界面标记,为21时可编辑未付款质保金
        /// </summary>
        public string HTJS_TYPE { get; set; }
    }

    /// <summary>
    /// 合同结算数据返回类(300)
    /// </summary>
    public class SETTLEMENTList2
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public List<SETTLEMENTEntity2> resultData { get; set; }
    }

    /// <summary>
    /// 合同结算反回类
    /// </summary>
    public class SETTLEMENTQuery2
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public int resultData { get; set; }
    }
}
