/*
 * Result envelope whose resultData is a list of HTDKEntity, null until set.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class HTDKList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HTDKEntity> resultData { get; set; }
    }
}
