namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 用户的角色数据基本
    /// </summary>
    public class USERROLEQuery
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
        public int resultData
        {
            get;
            set;
        }
    }
}
