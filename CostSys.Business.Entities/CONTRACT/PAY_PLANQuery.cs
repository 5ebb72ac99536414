namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 合同-付款计划
    /// </summary>
    public class PAY_PLANQuery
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
