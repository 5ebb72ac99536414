namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 树形权限控制数据基本
    /// </summary>
    public class ROLETYPEQuery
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
