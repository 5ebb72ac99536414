/*
 * One row with an organization code, a name, a date string and a decimal amount, plus an envelope
 * whose resultData is a string rather than a list.
 */
namespace CostSys.Business.Entities.BAS
{
    public class BUSINESS_SHANGMAOEntity
    {
        public string ORGNAME { get; set; }
        public decimal MONEY { get; set; }
        public string BILLDATE { get; set; }
        public string ORGCODE { get; set; }
    }

    public class BUSINESS_SHANGMAOQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public string resultData { get; set; }
    }
}
