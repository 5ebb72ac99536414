using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录对象权限内人员实体模型
    /// </summary>
    public class OBJ_USER_ROLEEntity1
    {
        /// <summary>
        /// 对象
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// user
        /// </summary>
        public int USER_ID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string USER_NAME { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public string LOGIN_NAME { get; set; }
    }
}
