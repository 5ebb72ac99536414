namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  请款实体展示
    /// </summary>
    public class QK_DETAIL_HREntity
    {
        /// <summary>
        /// 合同ID
        /// </summary>
        public int CONTRACT_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同明细编码
        /// </summary>
        public int CONTRACT_DETAIL_ID
        {
            get;
            set;
        }
        /// <summary>
        ///合同名称
        /// </summary>
        public string CONTRACT_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 合同类型
        /// </summary>
        public string CONTRACT_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 合同子类型
        /// </summary>
        public string CONTRACT_SUB_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 合统登记日期
        /// </summary>
        public string HT_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int HT_OBJ_ID
        {
            get;
            set;
        }
        /// <summary>
        ///公司ID
        /// </summary>
        public int HT_COMPANY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方单位
        /// </summary>
        public string HT_PARTNER_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方个人
        /// </summary>
        public string HT_PARTNER_PERSON
        {
            get;
            set;
        }
        /// <summary>
        /// 乙方账号
        /// </summary>
        public string HT_PARTNER_CARD_NO
        {
            get;
            set;
        }
        /// <summary>
        ///乙方银行账号
        /// </summary>
        public string HT_BANK_ACCOUNT
        {
            get;
            set;
        }
        /// <summary>
        ///合同可用金额
        /// </summary>
        public double USABLE_SUM
        {
            get;
            set;
        }
        /// <summary>
        ///合同签订日期
        /// </summary>
        public string CONTRACT_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string HT_REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int HT_OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string HT_OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 收款单位
        /// </summary>
        public string HT_PARTNERB_UNIT
        {
            get;
            set;
        }
        /// <summary>
        ///付款日期
        /// </summary>
        public string PAY_DATE
        {
            get;
            set;
        }
        /// <summary>
        ///请款明细编码
        /// </summary>
        public int REQUESTPAY_DETAIL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 请款类型
        /// </summary>
        public string REQUESTPAY_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 用途科目
        /// </summary>
        public string SUBITEM
        {
            get;
            set;
        }
        /// <summary>
        /// 合同核算科目
        /// </summary>
        public string HS_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 合同核算科目代码
        /// </summary>
        public string HS_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 项目收支科目
        /// </summary>
        public string SZ_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 项目收支科目代码
        /// </summary>
        public string SZ_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PAYMENT_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 供应链付款
        /// </summary>
        public string SUPPLY_SAP_ID
        {
            get;
            set;
        }
        /// <summary>
        ///实付金额
        /// </summary>
        public double REAL_SUM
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
        /// 收款单位
        /// </summary>
        public string PARTNERB_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// 收款银行账号
        /// </summary>
        public string BANK_ACCOUNTB
        {
            get;
            set;
        }
        /// <summary>
        /// 收款账号
        /// </summary>
        public string PARTNERB_CARD_NO
        {
            get;
            set;
        }
    }
}
