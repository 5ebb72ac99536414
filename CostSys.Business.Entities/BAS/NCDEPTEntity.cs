/*
 * Department rows with a code, a name, keys and a parent org key, all strings, plus a list
 * envelope with resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class NCDEPTEntity
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string PK_DEPT { get; set; }
        /// <summary>
        /// A text parent key that is null when unset.
        /// </summary>
        public string PK_FATHERORG { get; set; }
        public string DEPTCODE { get; set; }
        public string DEPTNAME { get; set; }
    }
    public class NCDEPTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<NCDEPTEntity> resultData { get; set; }
    }
}
