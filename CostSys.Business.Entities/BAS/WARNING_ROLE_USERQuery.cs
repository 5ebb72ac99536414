namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件角色工号对应数据基本
    /// </summary>
    public class WARNING_ROLE_USERQuery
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
