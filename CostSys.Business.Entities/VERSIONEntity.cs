namespace CostSys.Business.Entities
{
    public class VERSIONEntity
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string VERSION_NO { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CREATE_DATE { get; set; }
        /// <summary>
        /// 通知状态 1-待推送  2-已推送
        /// </summary>
        public string STATUS { get; set; }
    }

    public class VERSIONQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
