/*
 * Type rows with a code, a name, a usable flag and a MANAGEMENTSYSTEMID, plus a list envelope and
 * a query envelope that carries a string result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class CONTROL_TYPEEntity
    {
        public string TYPE_NO { get; set; }
        public string TYPE_NAME { get; set; }
        public string USABLE_FLAG { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// Held as a string here while MANAGEMENTSYSTEMEntity.ID is an int, so any comparison
        /// between the two needs a conversion.
        /// </summary>
        public string MANAGEMENTSYSTEMID { get; set; }
    }

    public class CONTROL_TYPEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTROL_TYPEEntity> resultData { get; set; }
    }

    public class CONTROL_TYPEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public string resultData { get; set; }
    }
}
