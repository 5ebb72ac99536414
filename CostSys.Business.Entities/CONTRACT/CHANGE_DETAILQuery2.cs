/*
 * Wraps the same code and message as CHANGE_DETAILList2, with one int as resultData that is zero
 * by default.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class CHANGE_DETAILQuery2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
