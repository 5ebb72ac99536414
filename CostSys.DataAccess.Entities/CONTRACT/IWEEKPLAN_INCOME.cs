/*
 * Income line of a weekly plan: an account string and a double sum, keyed by int WEEKPLAN_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WEEKPLAN_INCOME  
    /// 时间:2016-10-26 17:12:47
    /// </summary>
    public interface IWEEKPLAN_INCOME
    {
        int GLIDE_NO { get; set; }
        int WEEKPLAN_ID { get; set; }
        string INCOME_ACCOUNT { get; set; }
        double INCOME_SUM { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
