/*
 * Wraps the same code and message as FEE_CONFIRM_DETAILList2, with one int as resultData.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class FEE_CONFIRM_DETAILQuery2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
