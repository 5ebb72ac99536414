/*
 * Carries the two string inputs of a query: FolioCode and SerchNo.
 */
using System.Net.Http;

namespace CostSys.Business.Entities.EC
{
    public class EcQuery
    {
        /// <summary>项目唯一识别码</summary>
        public string FolioCode { get; set; }
        /// <summary>查询序号</summary>
        public string SerchNo { get; set; }
    }
}
