namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    public class SETTLEMENTEntity1
    {
        /// <summary>
        /// 获取或设置结算ID
        /// </summary>
        public int SETTLEMENT_ID { get; set; }

        /// <summary>
        /// 获取或设置结算编码
        /// </summary>
        public string SETTLEMENT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置项目ID
        /// </summary>
        public int OBJ_ID { get; set; }

        /// <summary>
        /// 获取或设置项目名称
        /// </summary>
        public string OBJ_NAME { get; set; }

        /// <summary>
        /// 获取或设置单位ID
        /// </summary>
        public int COMPANY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public string REMARK { get; set; }

        /// <summary>
        /// 获取或设置K2流程标记(SETTLEMENT_FLOW里记录最新状态 -1：未开始、1：执行中、2：终止、3：完成)
        /// </summary>
        public string K2_FLAG { get; set; }

        /// <summary>
        /// 获取或设置K2流转时间
        /// </summary>
        public string K2_TIME { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员名称
        /// </summary>
        public string OPER_NAME { get; set; }

        /// <summary>
        /// 获取或设置操作员时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }

        /// <summary>
        /// 获取或设置合同类型
        /// </summary>
        public string CONTRACT_TYPE { get; set; }

        /// <summary>
        /// 获取或设置合同性质 -1：补充协议；1：基础协议；2：执行协议
        /// </summary>
        public string CONTRACT_NATURE { get; set; }

        /// <summary>
        /// 获取或设置甲方单位
        /// </summary>
        public string PARTNERA_UNIT { get; set; }

        /// <summary>
        /// 获取或设置乙方单位
        /// </summary>
        public string PARTNERB_UNIT { get; set; }

        /// <summary>
        /// 获取或设置丙方单位
        /// </summary>
        public string PARTNERC_UNIT { get; set; }

        /// <summary>
        /// 获取或设置累计中标金额
        /// </summary>
        public double SEND_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计授权金额
        /// </summary>
        public double AUTHORIZE_SUM { get; set; }

        /// <summary>
        /// 获取或设置合同结算类型(-2填报(填报时默认)、-1审批中、 1审批通过、 2中止)
        /// </summary>
        public string HTJS_TYPE { get; set; }

        /// <summary>
        /// 获取或设置共建标记
        /// </summary>
        public string GH_FLAG { get; set; }

        /// <summary>
        /// 获取或设置是否有结算计划  1是 2否
        /// </summary>
        public int ISPLAN { get; set; }

        /// <summary>
        /// 获取或设置流程ID
        /// </summary>
        public string PROCESSID { get; set; }
    }

    /// <summary>
    /// 合同结算数据返回类
    /// </summary>
    public class SETTLEMENTList1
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
        public List<SETTLEMENTEntity1> resultData { get; set; }
    }

    /// <summary>
    /// 合同结算反回类
    /// </summary>
    public class SETTLEMENTQuery1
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
