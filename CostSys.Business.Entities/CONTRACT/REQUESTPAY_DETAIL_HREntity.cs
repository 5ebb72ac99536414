namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    ///  请款实体展示
    /// </summary>
    public class REQUESTPAY_DETAIL_HREntity
    {
        /// <summary>
        /// 明细ID
        /// </summary>
        public int REQUESTPAY_DETAIL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 申请付款ID
        /// </summary>
        public int REQUESTPAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 收款人
        /// </summary>
        public string PARTNER_UNIT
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
        /// 收款人账号
        /// </summary>
        public string PARTNERB_CARD_NO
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
        /// 实付金额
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
        /// 操作员登录名
        /// </summary>
        public string LOGIN_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        public string DELETE_FLAG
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
        /// HR请款明细ID
        /// </summary>
        public int INFO_HR_DETAIL_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 合同付款ID
        /// </summary>
        public int CONTRACT_REQUESTPAY_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 反晒对象名字
        /// </summary>
        public string DY_OBJ_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 反晒申请付款编码
        /// </summary>
        public string DY_REQUESTPAY_DISPLAY_ID
        {
            get;
            set;
        }
    }
}
