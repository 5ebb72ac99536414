/*
 * Wraps a code, a message and a list of REQUESTPAY_PAYDETAILEntity rows; the list is null until it
 * is assigned.
 */
using System.Collections.Generic;
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_PAYDETAILList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<REQUESTPAY_PAYDETAILEntity> resultData { get; set; }
    }
}
