/*
 * Wraps a code, a message and a list of CHANGE_DETAILEntity2 rows that stays null until it is
 * assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class CHANGE_DETAILList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CHANGE_DETAILEntity2> resultData { get; set; }
    }
}
