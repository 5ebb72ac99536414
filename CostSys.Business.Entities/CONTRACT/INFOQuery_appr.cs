/*
 * Same shape as INFOQuery: a code, a message and a single int resultData.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOQuery_appr
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
