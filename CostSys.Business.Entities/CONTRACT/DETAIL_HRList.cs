/*
 * Wraps a list of DETAIL_HREntity with a result code and message; resultData stays null until it
 * is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class DETAIL_HRList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<DETAIL_HREntity> resultData { get; set; }
    }
}
