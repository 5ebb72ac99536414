using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// OBJ下拉框数据列表
    /// </summary>
    public class COMPANYList2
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
        public List<COMPANYEntity2> resultData
        {
            get;
            set;
        }
    }
}
