namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录项目数据列表
    /// </summary>
    public class COMPANYListFirst2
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
        public COMPANYEntity2 resultData
        {
            get;
            set;
        }
    }
}
