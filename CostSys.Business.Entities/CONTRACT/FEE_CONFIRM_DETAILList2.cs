/*
 * Wraps a code, a message and a list of FEE_CONFIRM_DETAILEntity2 rows; the list is null until it
 * is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class FEE_CONFIRM_DETAILList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<FEE_CONFIRM_DETAILEntity2> resultData { get; set; }
    }
}
