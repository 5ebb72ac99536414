namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 查询资金周计划--预计收入 带回的结果集
    /// </summary>
    public class WEEKPLAN_INCOMEQuery
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public int resultData { get; set; }///结果集
    }
}
