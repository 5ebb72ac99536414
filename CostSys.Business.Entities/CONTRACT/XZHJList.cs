/*
 * Result envelope pairing a code and message with a list of XZHJEntity, null until set.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class XZHJList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<XZHJEntity> resultData { get; set; }
    }
}
