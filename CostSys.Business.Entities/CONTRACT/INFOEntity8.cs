namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    public class INFOEntity8
    {
        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置合同编号
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }

        /// <summary>
        /// 获取或设置K2标记
        /// </summary>
        public string K2_FLAG { get; set; }

        /// <summary>
        /// 获取或设置类别（从order_type_sub取名称）
        /// </summary>
        public string TYPE_NAME { get; set; }

        /// <summary>
        /// 获取或设置类别（从contract_type取名称）
        /// </summary>
        public string SUB_TYPE_NAME { get; set; }

        /// <summary>
        /// 获取或设置合同性质 -1：补充协议；1：基础协议；2：执行协议(关联字段)
        /// </summary>
        public string CONTRACT_NATURE { get; set; }

        /// <summary>
        /// 获取或设置(是否主合同 1是 2补充协议(关联字段)
        /// </summary>
        public string ISMAIN { get; set; }

        /// <summary>
        /// 获取或设置主合同ID(关联字段)
        /// </summary>
        public int MAIN_CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置可用金额
        /// </summary>
        public double USABLE_SUM { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置登录名(关联字段)
        /// </summary>
        public string LOGIN_NAME { get; set; }

        /// <summary>
        /// 获取或设置操作员时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置共建标记
        /// </summary>
        public string GH_FLAG { get; set; }

        /// <summary>
        /// 获取或设置乙方单位
        /// </summary>
        public string PARTNERB_UNIT { get; set; }

        /// <summary>
        /// 获取或设置甲方单位
        /// </summary>
        public string PARTNERA_UNIT { get; set; }

        /// <summary>
        /// 获取或设置合同报价款
        /// </summary>
        public double CONTACT_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计确认费用
        /// </summary>
        public double CONFIRM_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计产值
        /// </summary>
        public double PRODUCTION_VALUE { get; set; }

        /// <summary>
        /// 获取或设置累计扣款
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
        /// 获取或设置执行状态(-1未开始、1执行、2终止、3完成)
        /// </summary>
        public string EXECUTE_FLAG { get; set; }

        /// <summary>
        /// 获取或设置是否可以发起授权(1是，2否)
        /// </summary>
        public string CHANGE_FLAG { get; set; }

        /// <summary>
        /// 获取或设置批复招标金额
        /// </summary>
        public double CONTRACT_SUM { get; set; }

        /// <summary>
        /// 获取或设置累计授权金额
        /// </summary>
        public double AUTHORIZE_SUM { get; set; }

        /// <summary>
        /// 获取或设置是否来自于框架协议(1是，2否)
        /// </summary>
        public string ISPURCHASE { get; set; }

        /// <summary>
        /// 获取或设置框架协议ID
        /// </summary>
        public string PURCHASE_ID { get; set; }

        /// <summary>
        /// 获取或设置是否框架协议(1是 2否)
        /// </summary>
        public string ISFRAME { get; set; }

        /// <summary>
        /// 获取或设置是否是临时合同(1是 2否) 1标识从临时合同进入
        /// </summary>
        public string TEMP_FLAG { get; set; }

        /// <summary>
        /// 获取或设置是否补录框架协议(1是 2否)
        /// </summary>
        public string PURCHASE_FLAG { get; set; }

        /// <summary>
        /// 获取或设置申请经办部门
        /// </summary>
        public string DEPT { get; set; }

        /// <summary>
        /// 获取或设置申请人
        /// </summary>
        public string LINKUSER { get; set; }

        /// <summary>
        /// 获取或设置申请人联系方式
        /// </summary>
        public string LINKPHONE { get; set; }

        /// <summary>
        /// 获取或设置合同期限（年）
        /// </summary>
        public string PERIOD { get; set; }

        /// <summary>
        /// 获取或设置起始日期
        /// </summary>
        public string BEGINDATE { get; set; }

        /// <summary>
        /// 获取或设置截至日期
        /// </summary>
        public string ENDDATE { get; set; }

        /// <summary>
        /// 获取或设置推送警示
        /// </summary>
        public string WARNNING_FLAG { get; set; }

        /// <summary>
        /// 获取或设置临时协议摊销状态
        /// </summary>
        public string AMORTIZATION_FLAG { get; set; }

        /// <summary>
        /// 获取或设置增值税税率(%)
        /// </summary>
        public string TAX { get; set; }

        /// <summary>
        /// 获取或设置付款方式
        /// </summary>
        public string BILL_TYPE { get; set; }

        /// <summary>
        /// 获取或设置投标保证金
        /// </summary>
        public double DEPOSIT { get; set; }

        /// <summary>
        /// 获取或设置采购方式 公开招标 邀请招标等
        /// </summary>
        public string PURCHASE_TYPE { get; set; }

        /// <summary>
        /// 获取或设置成本归属
        /// </summary>
        public string COST_ATTR { get; set; }

        /// <summary>
        /// 获取或设置累计申请金额
        /// </summary>
        public double APPLY_SUM { get; set; }

        /// <summary>
        /// 获取或设置项目名称
        /// </summary>
        public string OBJ_NAME { get; set; }

        /// <summary>
        /// 获取或设置结算标识
        /// </summary>
        public string JS_FLAG { get; set; }

        /// <summary>
        /// 获取或设置资产竣工结算流程ID
        /// </summary>
        public string ZC_PROCESSID { get; set; }

        /// <summary>
        /// 获取或设置转资结算费用 （这里要注意 导入的时候 双方和三方的是不一样的 原来的数据结构 不够清晰）
        /// </summary>
        public double ZC_SETTLEMENT_FEE { get; set; }

        /// <summary>
        /// 获取或设置转资状态
        /// </summary>
        public string ZC_FLAG { get; set; }

        /// <summary>
        /// 获取或设置转资备注
        /// </summary>
        public string ZC_REMARK { get; set; }
    }

    /// <summary>
    /// 合同台账数据返回类
    /// </summary>
    public class INFOList8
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
        public List<INFOEntity8> resultData { get; set; }
    }

    /// <summary>
    /// 合同台账反回类
    /// </summary>
    public class INFOQuery8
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
