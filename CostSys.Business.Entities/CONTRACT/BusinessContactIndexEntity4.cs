/*
 * Plain row type that PLANList4 collects: an integer account id, a display id, a name and a double
 * plan sum.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class PLANEntity4
    {
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public double PLAN_SUM { get; set; }
    }
}
