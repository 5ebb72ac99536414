/*
 * Result envelope pairing a code and message with a list of NEW_PLANEntity, null until assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLANList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<NEW_PLANEntity> resultData { get; set; }
    }
}
