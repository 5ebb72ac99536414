using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 树形权限控制
    /// </summary>
    public class ROLETYPEEntity
    {
        /// <summary>
        /// 项目或TYPE_ANALYSIS的类型ID
        /// </summary>
        public string TYPE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 项目或TYPE_ANALYSIS的类型名称
        /// </summary>
        public string TYPE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 树形
        /// </summary>
        public string ROLE_TYPE
        {
            get;
            set;
        }
        /// <summary>
        /// 全0的父节点
        /// </summary>
        public string PAR_ID
        {
            get;
            set;
        }
    }
}
