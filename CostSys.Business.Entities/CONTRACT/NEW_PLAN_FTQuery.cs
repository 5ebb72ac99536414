/*
 * Result envelope holding a code, a message and one int as resultData.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLAN_FTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

}
