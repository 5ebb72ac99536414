/*
 * Type rows keyed by TYPE_NO and TYPE_SUB_NO that carry a description, ITEM_FLAG and
 * MANAGEMENTSYSTEMID, plus a list envelope and a query envelope with a string result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class HANDING_TYPEEntity
    {
        public string TYPE_NO { get; set; }
        /// <summary>
        /// Unlike the separate type and sub-type classes, both codes sit in one row here.
        /// </summary>
        public string TYPE_SUB_NO { get; set; }
        public string TYPE_NAME { get; set; }
        public string USABLE_FLAG { get; set; }
        public string TYPE_DESC { get; set; }
        public string ITEM_FLAG { get; set; }
        public string MANAGEMENTSYSTEMID { get; set; }
    }

    public class HANDING_TYPEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HANDING_TYPEEntity> resultData { get; set; }
    }

    public class HANDING_TYPEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public string resultData { get; set; }
    }
}
