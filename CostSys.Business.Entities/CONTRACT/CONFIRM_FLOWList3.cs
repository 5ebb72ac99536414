/*
 * Wraps a code, a message and a list of CONFIRM_FLOWEntity3 rows that stays null until it is
 * assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class CONFIRM_FLOWList3
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONFIRM_FLOWEntity3> resultData { get; set; }
    }
}
