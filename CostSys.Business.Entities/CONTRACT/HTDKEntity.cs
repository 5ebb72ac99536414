/*
 * Carries one contract record with a double amount; BEGINDATE and ENDDATE are plain strings, so no
 * date format or range is checked here.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class HTDKEntity
    {
        public string DEBITCORPNAME { get; set; }
        public string CONTRACTCODE { get; set; }
        public string CONTRACTNAME { get; set; }
        public double CONTRACTAMOUNT { get; set; }
        public string BEGINDATE { get; set; }
        public string ENDDATE { get; set; }
    }
}
