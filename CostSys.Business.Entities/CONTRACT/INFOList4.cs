/*
 * Wraps a code, a message and a list of INFOEntity4 items that stays null until it is assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOList4
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<INFOEntity4> resultData { get; set; }
    }
}
