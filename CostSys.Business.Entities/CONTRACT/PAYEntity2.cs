namespace CostSys.Business.Entities.CONTRACT
{
    public class PAYEntity2
    {
        /// <summary>
        /// 获取或设置付款ID
        /// </summary>
        public int PAY_ID { get; set; }

        /// <summary>
        /// 获取或设置付款编码
        /// </summary>
        public string PAY_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置项目ID
        /// </summary>
        public int OBJ_ID { get; set; }

        /// <summary>
        /// 获取或设置单位编号
        /// </summary>
        public int COMPANY_ID { get; set; }

        /// <summary>
        /// 获取或设置加急标记（1加急）
        /// </summary>
        public string URGENT_FLAG { get; set; }

        /// <summary>
        /// 获取或设置是否走合同请款标记(1是，2否)
        /// </summary>
        public string CONTRACT_REQUEST_FLAG { get; set; }

        /// <summary>
        /// 获取或设置请款ID
        /// </summary>
        public int REQUESTPAY_ID { get; set; }

        /// <summary>
        /// 获取或设置付款通知书ERP标记
        /// </summary>
        public string ERP_FLAG { get; set; }

        /// <summary>
        /// 获取或设置乙方单位
        /// </summary>
        public string PARTNER_UNIT { get; set; }

        /// <summary>
        /// 获取或设置乙方单位代码
        /// </summary>
        public string PARTNER_UNIT_CODE { get; set; }

        /// <summary>
        /// 获取或设置乙方开户银行
        /// </summary>
        public string BANK_ACCOUNT { get; set; }

        /// <summary>
        /// 获取或设置乙方银行卡号
        /// </summary>
        public string PARTNER_CARD_NO { get; set; }

        /// <summary>
        /// 获取或设置合同性质类别
        /// </summary>
        public string FUND_TYPE { get; set; }

        /// <summary>
        /// 获取或设置合同性质类别
        /// </summary>
        public string INOUT_ACCOUNT { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public string REMARK { get; set; }

        /// <summary>
        /// 获取或设置操作员ID
        /// </summary>
        public int OPER_ID { get; set; }

        /// <summary>
        /// 获取或设置操作员时间
        /// </summary>
        public string OPER_TIME { get; set; }

        /// <summary>
        /// 获取或设置付款金额
        /// </summary>
        public double PAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置K2流程标记
        /// </summary>
        public string K2_FLAG { get; set; }

        /// <summary>
        /// 获取或设置K2流转时间
        /// </summary>
        public string K2_TIME { get; set; }

        /// <summary>
        /// 获取或设置登录用户名(外部关联字段)
        /// </summary>
        public string LOGIN_NAME { get; set; }

        /// <summary>
        /// 获取或设置项目编码(外部关联字段)
        /// </summary>
        public string OBJ_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置工程名称
        /// </summary>
        public string OBJ_NAME { get; set; }

        /// <summary>
        /// 获取或设置共建单位名称
        /// </summary>
        public string COMPANY_NAME { get; set; }

        /// <summary>
        /// 获取或设置请款编码
        /// </summary>
        public string REQUESTPAY_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置乙方单位(关联请款单乙方单位)
        /// </summary>
        public string PARTNERB_UNIT { get; set; }

        /// <summary>
        /// 获取或设置乙方开户银行(关联请款单乙方银行)
        /// </summary>
        public string BANK_ACCOUNTB { get; set; }

        /// <summary>
        /// 获取或设置乙方银行账号(关联请款单账户)
        /// </summary>
        public string PARTNERB_CARD_NO { get; set; }

        /// <summary>
        /// 获取或设置请款单付款金额(关联请款单金额)
        /// </summary>
        public double REQUESTPAY_SUM { get; set; }

        /// <summary>
        /// 获取或设置作用金额
        /// </summary>
        public double REAL_SUM { get; set; }

        /// <summary>
        /// 获取或设置核算类别
        /// </summary>
        public string HS_TYPE { get; set; }

        /// <summary>
        /// 获取或设置核算类别名称
        /// </summary>
        public string HS_NAME { get; set; }

        /// <summary>
        /// 获取或设置经济分类
        /// </summary>
        public string JS_TYPE { get; set; }

        /// <summary>
        /// 获取或设置请款性质名称
        /// </summary>
        public string INOUT_NAME { get; set; }

        /// <summary>
        /// 获取或设置乙方单位(关联合同乙方单位)
        /// </summary>
        public string PARTNERB_UNIT_CONTRACT { get; set; }

        /// <summary>
        /// 获取或设置部门代码
        /// </summary>
        public string DEPTCODE { get; set; }

        /// <summary>
        /// 获取或设置合同授权书编码
        /// </summary>
        public string CONTRACTCODE { get; set; }

        /// <summary>
        /// 获取或设置代垫付款信息(厂家中心开放自动接口)
        /// </summary>
        public string DK_PARTNER_UNIT { get; set; }

        /// <summary>
        /// 获取或设置代垫付款信息(厂家中心开放自动接口)
        /// </summary>
        public string DK_BANK_ACCOUNT { get; set; }

        /// <summary>
        /// 获取或设置代垫付款信息(厂家中心开放自动接口)
        /// </summary>
        public string DK_PARTNER_CARD_NO { get; set; }

        /// <summary>
        /// 获取或设置是否来自于框架协议(1是，2否)
        /// </summary>
        public string ISPURCHASE { get; set; }

        /// <summary>
        /// 获取或设置框架协议ID
        /// </summary>
        public string PURCHASE_ID { get; set; }

        /// <summary>
        /// 获取或设置合同编码
        /// </summary>
        public string CONTRACT_DISPLAY_ID { get; set; }

        /// <summary>
        /// 获取或设置税率
        /// </summary>
        public string TAXRATE { get; set; }

        /// <summary>
        /// 获取或设置税额
        /// </summary>
        public double TAXAMOUNT { get; set; }

        /// <summary>
        /// 获取或设置付款状态  0:预审通过 1:预审驳回
        /// </summary>
        public string PAY_STATUS { get; set; }

        /// <summary>
        /// 获取或设置付款类型ID
        /// </summary>
        public string PAYMENT_TYPE_ID { get; set; }

        /// <summary>
        /// 获取或设置付款类型名称
        /// </summary>
        public string PAYMENT_TYPE_NAME { get; set; }
    }
}
