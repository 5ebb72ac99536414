/*
 * Result envelope pairing a code and message with a list of NEW_PLAN_FTEntity, null until
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLAN_FTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<NEW_PLAN_FTEntity> resultData { get; set; }
    }
}
