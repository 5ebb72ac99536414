namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 请款明细及合同信息结果集
    /// </summary>
    public class REQUESTPAY_DETAIL_HRQuery
    {
        /// <summary>
        /// 出参字段:调用结果判断
        /// </summary>
        public string resultCode
        {
            get;
            set;
        }
        /// <summary>
        /// 出参字段:返回结果描述/错误信息
        /// </summary>
        public string resultMsg
        {
            get;
            set;
        }

        /// <summary>
        /// 返回数据实体
        /// </summary>
        public int resultData
        {
            get;
            set;
        }
    }
}
