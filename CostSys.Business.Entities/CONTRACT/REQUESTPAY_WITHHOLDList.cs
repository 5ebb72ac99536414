/*
 * Wraps a code, a message and a list of REQUESTPAY_WITHHOLDEntity rows that stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_WITHHOLDList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<REQUESTPAY_WITHHOLDEntity> resultData { get; set; }
    }
}
