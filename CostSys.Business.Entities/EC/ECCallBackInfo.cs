using System.Net.Http;

namespace CostSys.Business.Entities.EC
{
    #region ec类

    /// <summary>
    /// 回调对象
    /// </summary>
    public class ECCallBackInfo
    {
        /// <summary>
        /// guid
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// 主键ID
        /// </summary>
        public string pkid { get; set; }
        /// <summary>
        /// ProcessId
        /// </summary>
        public int ProcessId { get; set; }
        /// <summary>
        /// 方法编码
        /// </summary>
        public string MethodCode { get; set; }
        /// <summary>
        /// 处理标志(0:未处理；1:成功；2:失败)
        /// </summary>
        public string K2_Flag { get; set; }
        /// <summary>
        /// 处理时间
        /// </summary>
        public string K2_Time { get; set; }
        /// <summary>
        /// 异常信息
        /// </summary>
        public string MESSAGE { get; set; }
    }


    #endregion
}
