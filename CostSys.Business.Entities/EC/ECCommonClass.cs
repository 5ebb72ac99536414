using System.Net.Http;

namespace CostSys.Business.Entities.EC
{
    #region ec公共类

    /// <summary>
    /// 回调接口返回值
    /// </summary>
    public class ECMsg
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string return_code { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public string return_message { get; set; }
    }
    #endregion
}
