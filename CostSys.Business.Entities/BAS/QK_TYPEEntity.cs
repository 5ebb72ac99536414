using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 亏卡类型
    /// </summary>
    public class QK_TYPEEntity
    {
        /// <summary>
        /// 查询的代码
        /// </summary>
        public string TYPE_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 查询的名称
        /// </summary>
        public string TYPE_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 可用标志
        /// </summary>
        public string USABLE_FLAG
        {
            get;
            set;
        }
        /// <summary>
        /// 类型描述
        /// </summary>
        public string TYPE_DESC
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string OPER_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 管理系统ID
        /// </summary>
        public string MANAGEMENTSYSTEMID
        {
            get;
            set;
        }
    }
}
