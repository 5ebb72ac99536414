/*
 * Links a request to a withholding through int REQUESTPAY_ID and WITHHOLD_ID. WITHHOLD_ID shares
 * its name and type with IWITHHOLD's first member, and the row carries its own double WITHHOLD_SUM
 * and type text.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY_WITHHOLD  
    /// 时间:2017-1-17 13:32:39
    /// </summary>
    public interface IREQUESTPAY_WITHHOLD
    {
        int GLIDE_NO { get; set; }
        int WITHHOLD_ID { get; set; }
        string WITHHOLD_TYPE { get; set; }
        double WITHHOLD_SUM { get; set; }
        string DELETE_FLAG { get; set; }
        int REQUESTPAY_ID { get; set; }
        int CONTRACT_ID { get; set; }
    }
}
