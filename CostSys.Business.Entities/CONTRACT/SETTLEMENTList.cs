/*
 * Wraps a code, a message and a list of SETTLEMENTEntity records that stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class SETTLEMENTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<SETTLEMENTEntity> resultData { get; set; }
    }
}
