/*
 * Result envelope pairing a code and message with a list of PAYEntity, null until set.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class PAYList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PAYEntity> resultData { get; set; }
    }
}
