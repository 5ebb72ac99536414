/*
 * Result envelope pairing a code and message with a list of PURCHASEEntity, null until assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class PURCHASEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PURCHASEEntity> resultData { get; set; }
    }
}
