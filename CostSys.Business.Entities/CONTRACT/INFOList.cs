/*
 * Result envelope whose resultData is a list of INFOEntity, null until assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<INFOEntity> resultData { get; set; }
    }
}
