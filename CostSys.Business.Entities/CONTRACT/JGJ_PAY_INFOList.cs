/*
 * Result envelope pairing a code and message with a list of JGJ_PAY_INFOEntity, null until
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class JGJ_PAY_INFOList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<JGJ_PAY_INFOEntity> resultData { get; set; }
    }
}
