namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  合同-商票信息表
    /// </summary>
    public class PAY_BILLEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public int GLIDE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 付款计划id
        /// </summary>
        public int PAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 票据类型
        /// </summary>
        public string BILL_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 票据号
        /// </summary>
        public string BILL_NUMBER
        {
            get;
            set;
        }
        /// <summary>
        /// 票据金额
        /// </summary>
        public double BILL_FEE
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
        /// 导入标识
        /// </summary>
        public string GUIDNO
        {
            get;
            set;
        }
        /// <summary>
        /// 票据付款日
        /// </summary>
        public string BILL_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 承兑人
        /// </summary>
        public string ACCEPTOR
        {
            get;
            set;
        }
        /// <summary>
        /// 承兑人账号
        /// </summary>
        public string ACCEPTOR_ACCOUNT
        {
            get;
            set;
        }
        /// <summary>
        /// 承兑人开户行
        /// </summary>
        public string ACCEPTOR_BANKNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 承兑人开证行
        /// </summary>
        public string ACCEPTOR_CARD
        {
            get;
            set;
        }
        /// <summary>
        /// 票据名称
        /// </summary>
        public string BILL_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 保证金比例
        /// </summary>
        public double SECURITY_RATE
        {
            get;
            set;
        }
        /// <summary>
        /// 保证金金额
        /// </summary>
        public double SECURITY_MONEY
        {
            get;
            set;
        }
        /// <summary>
        /// 敞口金额
        /// </summary>
        public double EXPOSURE_MONEY
        {
            get;
            set;
        }
        /// <summary>
        /// 手续费比例
        /// </summary>
        public double POUNDAGE_RATE
        {
            get;
            set;
        }
        /// <summary>
        /// 手续费金额
        /// </summary>
        public double POUNDAGE_MONEY
        {
            get;
            set;
        }
        /// <summary>
        /// 核算科目
        /// </summary>
        public string BUSINESSTYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 收支科目
        /// </summary>
        public string TYPENO
        {
            get;
            set;
        }
    }
}
