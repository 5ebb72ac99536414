/*
 * Wraps the same code and message as REQUESTPAY_WITHHOLDList, with one int as resultData.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_WITHHOLDQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
