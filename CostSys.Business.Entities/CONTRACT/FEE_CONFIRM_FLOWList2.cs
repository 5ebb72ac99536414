/*
 * Wraps a code, a message and a list of FEE_CONFIRM_FLOWEntity2 records that stays null until it
 * is assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class FEE_CONFIRM_FLOWList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<FEE_CONFIRM_FLOWEntity2> resultData { get; set; }
    }
}
