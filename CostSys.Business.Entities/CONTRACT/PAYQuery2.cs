namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 付款管理操作返回类
    /// </summary>
    public class PAYQuery2
    {
        /// <summary>
        /// 获取或设置结果返回码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 获取或设置结果返回消息
        /// </summary>
        public string resultMsg { get; set; }

        /// <summary>
        /// 获取或设置返回内容
        /// </summary>
        public int resultData { get; set; }
    }
}
