using System.ServiceModel;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 登录用户权限公司实力模型
    /// </summary>
    public class CompanyEntity
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public int company_id { get; set; }
        /// <summary>
        /// 公司编码
        /// </summary>
        public string company_display_id { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string company_name { get; set; }
        /// <summary>
        /// 父公司ID
        /// </summary>
        public int parent_id { get; set; }
    }
}
