using System.Collections.Generic;
using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 预警条件角色
    /// </summary>
    public class WARNING_ROLEEntity
    {
        /// <summary>
        /// 预警角色ID
        /// </summary>
        public int ROLE_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string ROLE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 公司列表
        /// </summary>
        public List<WARNING_ROLE_COMPANYEntity> GSLst
        {
            get;
            set;
        }
        /// <summary>
        /// 用户列表
        /// </summary>
        public List<WARNING_ROLE_USEREntity> YHLst
        {
            get;
            set;
        }
    }
}
