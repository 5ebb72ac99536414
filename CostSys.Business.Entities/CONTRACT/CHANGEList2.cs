/*
 * Wraps a result code, a message and a list of CHANGEEntity2 rows; the list stays null until it is
 * assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class CHANGEList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CHANGEEntity2> resultData { get; set; }
    }
}
