namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;



    public class SETTLEMENT_PLANDETAILEntity2
    {
        /// <summary>
        /// 获取或设置结算计划明细ID
        /// </summary>
        public int PLANDETAIL_ID { get; set; }

        /// <summary>
        /// 获取或设置合同结算编码
        /// </summary>
        public int SETTLEMENT_ID { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置结算计划ID
        /// </summary>
        public int PLAN_ID { get; set; }

        /// <summary>
        /// 获取或设置前期付款完成金额
        /// </summary>
        public double BEFORE_SUM { get; set; }

        /// <summary>
        /// 获取或设置返还金额
        /// </summary>
        public double BACK_SUM { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置计划名称(外部关联信息)
        /// </summary>
        public string PLAN_NAME { get; set; }

        /// <summary>
        /// 获取或设置计划编码(外部关联信息)
        /// </summary>
        public string PLAN_DISPLAY_ID { get; set; }
    }

    /// <summary>
    /// 合同结算数据返回类(300)
    /// </summary>
    public class SETTLEMENT_PLANDETAILList2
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
        public List<SETTLEMENT_PLANDETAILEntity2> resultData { get; set; }
    }

    /// <summary>
    /// 合同结算反回类
    /// </summary>
    public class SETTLEMENT_PLANDETAILQuery2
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
