namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 查询预扣款单 带回的结果集
    /// </summary>
    public class WITHHOLDQuery2
    {
        public string resultCode { get; set; }///结果码
        public string resultMsg { get; set; }///结果信息
        public int resultData { get; set; }///结果集
    }
}
