/*
 * Payment-schedule line of a contract: a string date, a double percentage and a double sum, linked
 * by int CONTRACT_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：PAY_PLAN  
    /// 时间:2016-9-13 13:51:45
    /// </summary>
    public interface IPAY_PLAN
    {
        int GLIDE_NO { get; set; }
        string DELETE_FLAG { get; set; }
        int CONTRACT_ID { get; set; }
        string REMARK { get; set; }
        string PAY_DATE { get; set; }
        double PAY_PERCENT { get; set; }
        double PAY_SUM { get; set; }
    }
}
