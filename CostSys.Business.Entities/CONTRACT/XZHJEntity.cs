/*
 * Flat record with string corporate, year and period fields and one double F_3; OBJ_ID and
 * COMPANY_ID are strings here.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class XZHJEntity
    {
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CYEAR { get; set; }
        public string CPERIOD { get; set; }
        public double F_3 { get; set; }
        public string OBJ_ID { get; set; }
        public string COMPANY_ID { get; set; }
    }
}
