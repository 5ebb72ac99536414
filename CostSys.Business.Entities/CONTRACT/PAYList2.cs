namespace CostSys.Business.Entities.CONTRACT
{
    using System.Collections.Generic;

    /// <summary>
    /// 付款管理数据返回类
    /// </summary>
    public class PAYList2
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
        public List<PAYEntity2> resultData { get; set; }
    }
}
