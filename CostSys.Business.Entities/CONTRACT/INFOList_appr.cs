/*
 * Result envelope pairing a code and message with a list of INFOEntity_appr, null until assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOList_appr
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<INFOEntity_appr> resultData { get; set; }
    }
}
