/*
 * Result envelope pairing a code and message with a list of OWNER_LINKEntity, null until assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class OWNER_LINKList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<OWNER_LINKEntity> resultData { get; set; }
    }
}
