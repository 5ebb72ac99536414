/*
 * Wraps a code, a message and a list of CONTACT_FLOWEntity2 items as resultData, which is null
 * until it is assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class CONTACT_FLOWList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTACT_FLOWEntity2> resultData { get; set; }
    }
}
