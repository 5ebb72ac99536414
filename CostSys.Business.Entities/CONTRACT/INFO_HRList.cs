/*
 * Result envelope pairing a code and message with a list of INFO_HREntity; resultData is null
 * until set.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFO_HRList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<INFO_HREntity> resultData { get; set; }
    }
}
