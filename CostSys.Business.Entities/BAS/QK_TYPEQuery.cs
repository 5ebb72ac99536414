namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 亏卡类型数据基本
    /// </summary>
    public class QK_TYPEQuery
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string resultCode
        {
            get;
            set;
        }
        /// <summary>
        /// 响应说明
        /// </summary>
        public string resultMsg
        {
            get;
            set;
        }
        /// <summary>
        /// 主体数据
        /// </summary>
        public string resultData
        {
            get;
            set;
        }
    }
}
