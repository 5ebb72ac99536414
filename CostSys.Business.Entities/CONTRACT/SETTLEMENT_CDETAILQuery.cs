namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 查询结算合同分配情况 带回的结果集
    /// </summary>
    public class SETTLEMENT_CDETAILQuery
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public int resultData { get; set; }///结果集
    }
}
