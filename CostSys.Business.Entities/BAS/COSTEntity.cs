using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 成本类型
    /// </summary>
    public class COSTEntity
    {
        /// <summary>
        /// 查询的代码
        /// </summary>
        public string COST_CODE
        {
            get;
            set;
        }
        /// <summary>
        /// 查询的名称
        /// </summary>
        public string COST_NAME
        {
            get;
            set;
        }
    }
}
