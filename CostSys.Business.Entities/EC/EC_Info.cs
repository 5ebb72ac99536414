/*
 * Describes a workflow item as strings for folio, title, creator, creation date and status,
 * together with a list of attachments, each a name and a URL, and a list of operator steps, each
 * with an operator, a date and a mark.
 */
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.EC
{
    public class EC_Info
    {
        public string Folio { get; set; }
        public string ProcessTitle { get; set; }
        public string CreaterCode { get; set; }
        public string Creater { get; set; }
        public string CreateDate { get; set; }
        public string Status { get; set; }
        public List<EC_FJInfo> fj { get; set; }
        public List<EC_OperatorInfo> OperateInfo { get; set; }
    }
    public class EC_FJInfo
    {
        public string attachmentName { get; set; }
        public string attachmentUrl { get; set; }
    }
    public class EC_OperatorInfo
    {
        public string Operator { get; set; }
        public string OperateDate { get; set; }
        public string OperateMark { get; set; }
    }
}
