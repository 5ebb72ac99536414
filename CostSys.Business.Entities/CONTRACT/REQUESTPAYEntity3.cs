namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    public class REQUESTPAYEntity3
    {
        /// <summary>
        /// 获取或设置项目ID
        /// </summary>
        public int OBJ_ID { get; set; }

        /// <summary>
        /// 获取或设置项目名称
        /// </summary>
        public string OBJ_NAME { get; set; }

        /// <summary>
        /// 获取或设置项目编码
        /// </summary>
        public string OBJ_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置请款申请单ID
        /// </summary>
        public string REQUEST_ID { get; set; }

        /// <summary>
        /// 获取或设置请款ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }

        /// <summary>
        /// 获取或设置类型标记(1请款申请单、2合同请款)
        /// </summary>
        public string REQUEST_TYPE { get; set; }

        /// <summary>
        /// 获取或设置请款申请单编码
        /// </summary>
        public string REQUEST_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置请款编码
        /// </summary>
        public string REQUESTPAY_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置K2归档时间
        /// </summary>
        public string K2_TIME { get; set; }

        /// <summary>
        /// 获取或设置公司(单位)
        /// </summary>
        public string UNITB { get; set; }

        /// <summary>
        /// 获取或设置开户银行
        /// </summary>
        public string BANKB { get; set; }

        /// <summary>
        /// 获取或设置银行账号
        /// </summary>
        public string CARDB { get; set; }

        /// <summary>
        /// 获取或设置付款内容
        /// </summary>
        public string PAY_CONTENT { get; set; }

        /// <summary>
        /// 获取或设置金额
        /// </summary>
        public double FEE { get; set; }

        /// <summary>
        /// 获取或设置合同ID
        /// </summary>
        public int CONTRACT_ID { get; set; }

        /// <summary>
        /// 获取或设置合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置合同名称
        /// </summary>
        public string CONTRACT_NAME { get; set; }

        /// <summary>
        /// 获取或设置请款总金额
        /// </summary>
        public double PAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置可付款货源清单ID
        /// </summary>
        public string HS_TYPE { get; set; }

        /// <summary>
        /// 获取或设置可付款货源清单名称
        /// </summary>
        public string HS_NAME { get; set; }

        /// <summary>
        /// 获取或设置费用种类
        /// </summary>
        public string SZ_TYPE { get; set; }

        /// <summary>
        /// 获取或设置费用种类名称
        /// </summary>
        public string SZ_NAME { get; set; }

        /// <summary>
        /// 获取或设置费用种类编码
        /// </summary>
        public string SZ_CODE { get; set; }

        /// <summary>
        /// 获取或设置计划内标记(1：计划 2:计划外) 供应商接口请款(计划外)
        /// </summary>
        public string PLAN_TYPE { get; set; }

        /// <summary>
        /// 获取或设置收支比例
        /// </summary>
        public string RATE { get; set; }

        /// <summary>
        /// 获取或设置额度调整-审定付款金额
        /// </summary>
        public double APPROVED_PAYABLE_SUM { get; set; }

        /// <summary>
        /// 获取或设置对方单位名称
        /// </summary>
        public string PARTNERA_UNIT { get; set; }

        /// <summary>
        /// 获取或设置对方单位名称
        /// </summary>
        public string PARTNERB_UNIT { get; set; }

        /// <summary>
        /// 获取或设置对方开户银行
        /// </summary>
        public string BANK_ACCOUNTB_CONTRACT { get; set; }

        /// <summary>
        /// 获取或设置对方银行账号
        /// </summary>
        public string PARTNERB_CARD_NO_CONTRACT { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public string REMARK { get; set; }

        /// <summary>
        /// 获取或设置请款单类型(1：合同内，2：额度调整，3：集团预算用款5：BOT参控股用款7：超概算预备费用款,8:超批复初设用款)
        /// </summary>
        public string REQUESTPAY_TYPE { get; set; }

        /// <summary>
        /// 获取或设置子目
        /// </summary>
        public string SUBITEM { get; set; }

        /// <summary>
        /// 获取或设置供应商编号
        /// </summary>
        public string SUPPLY_SAP_ID { get; set; }

        /// <summary>
        /// 获取或设置供应商名称
        /// </summary>
        public string SUPPLY_NMAE { get; set; }

        /// <summary>
        /// 获取或设置是否来自于框架协议(1是，2否)
        /// </summary>
        public string ISPURCHASE { get; set; }

        /// <summary>
        /// 获取或设置框架协议ID
        /// </summary>
        public string PURCHASE_ID { get; set; }

        /// <summary>
        /// 获取或设置是否预付款 1是 2否
        /// </summary>
        public string ISPREPAID { get; set; }

        /// <summary>
        /// 获取或设置SAP批次号
        /// </summary>
        public string C_GUID { get; set; }

        /// <summary>
        /// 获取或设置登录名(关联字段)
        /// </summary>
        public string LOGIN_NAME { get; set; }

        /// <summary>
        /// 获取或设置操作时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置作用金额
        /// </summary>
        public double REAL_SUM { get; set; }

        /// <summary>
        /// 获取或设置供应商类型
        /// </summary>
        public string SUPPLY_TYPE { get; set; }

        /// <summary>
        /// 获取或设置账期
        /// </summary>
        public string ACCOUNT_CYCLE { get; set; }

        /// <summary>
        /// 获取或设置流程实例ID
        /// </summary>
        public string PROCESSID { get; set; }

        /// <summary>
        /// 获取或设置税率
        /// </summary>
        public string TAXRATE { get; set; }

        /// <summary>
        /// 获取或设置税额
        /// </summary>
        public double TAXAMOUNT { get; set; }

        /// <summary>
        /// 获取或设置付款事由
        /// </summary>
        public string FKZY { get; set; }

        /// <summary>
        /// 获取或设置付款类型ID
        /// </summary>
        public int PAYMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 获取或设置付款类型名称
        /// </summary>
        public string PAYMENT_TYPE_NAME { get; set; }

        /// <summary>
        /// 获取或设置支付来源 defualt：付款平台还没有预算（默认） income：工程收入 brexit:表外业务
        /// </summary>
        public string PAY_SOURCE { get; set; }

        /// <summary>
        /// 获取或设置发送NCC标志
        /// </summary>
        public string NCC_STATUS { get; set; }

        /// <summary>
        /// 获取或设置发送NCC次数
        /// </summary>
        public int NCC_COUNT { get; set; }
    }

    /// <summary>
    /// 请款台账数据返回类
    /// </summary>
    public class REQUESTPAYList3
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
        public List<REQUESTPAYEntity3> resultData { get; set; }
    }

    /// <summary>
    /// 请款台账反回类
    /// </summary>
    public class REQUESTPAYQuery3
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
