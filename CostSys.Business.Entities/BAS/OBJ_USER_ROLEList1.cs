using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录对象权限内人员数据列表
    /// </summary>
    public class OBJ_USER_ROLEList1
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
        public List<OBJ_USER_ROLEEntity1> resultData
        {
            get;
            set;
        }
    }
}
