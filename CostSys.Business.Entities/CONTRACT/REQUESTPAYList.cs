/*
 * Wraps a code, a message and a list of REQUESTPAYEntity records that stays null until it is
 * assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<REQUESTPAYEntity> resultData { get; set; }
    }
}
