namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;


    /// <summary>
    /// 合同结算数据返回类
    /// </summary>
    public class SETTLEMENT_CDETAILEntity2
    {
        /// <summary>
        /// 获取或设置结算合同明细ID
        /// </summary>
        public int CONTRACTDETAIL_ID { get; set; }

        /// <summary>
        /// 获取或设置合同结算ID
        /// </summary>
        public int SETTLEMENT_ID { get; set; }

        /// <summary>
        /// 获取或设置不可用申请调整
        /// </summary>
        public double NOAPPLY_SUM_ADJUST { get; set; }

        /// <summary>
        /// 获取或设置不可用申请
        /// </summary>
        public double NOAPPLY_SUM { get; set; }

        /// <summary>
        /// 获取或设置中标金额
        /// </summary>
        public double SEND_SUM { get; set; }

        /// <summary>
        /// 获取或设置授权金额
        /// </summary>
        public double AUTHORIZE_SUM { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置是否主合同
        /// </summary>
        public int IS_MAIN { get; set; }

        /// <summary>
        /// 获取或设置合同总价
        /// </summary>
        public double CONTRACT_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计非费用
        /// </summary>
        public double NOCOST_SUM { get; set; }

        /// <summary>
        /// 获取或设置剩余合同款
        /// </summary>
        public double USABLE_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计变更签证
        /// </summary>
        public double CHANGE_DECLEAR_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计登记金额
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
        /// 获取或设置累计请款金额
        /// </summary>
        public double REQUESTPAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置应付未付
        /// </summary>
        public double NOPAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }
    }

    /// <summary>
    /// 合同结算数据返回类(300)
    /// </summary>
    public class SETTLEMENT_CDETAILList2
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
        public List<SETTLEMENT_CDETAILEntity2> resultData { get; set; }
    }

    /// <summary>
    /// 合同结算反回类
    /// </summary>
    public class SETTLEMENT_CDETAILQuery2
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
