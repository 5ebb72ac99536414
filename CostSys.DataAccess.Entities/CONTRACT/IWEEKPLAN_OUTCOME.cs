/*
 * Outgoing-payment line of a weekly plan. It holds an int REQUESTPAY_ID with its string display
 * id, a double PAY_SUM, and string check date, company, remarks and type fields.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WEEKPLAN_OUTCOME  
    /// 时间:2016-12-12 14:37:53
    /// </summary>
    public interface IWEEKPLAN_OUTCOME
    {
        int GLIDE_NO { get; set; }
        int WEEKPLAN_ID { get; set; }
        string CONTRACT_REQUEST_FLAG { get; set; }
        int REQUESTPAY_ID { get; set; }
        /// <summary>
        /// Stores the display id next to the int id, so the two can drift apart if only one is
        /// updated.
        /// </summary>
        string REQUESTPAY_DISPLAY_ID { get; set; }
        string CHECK_DATE { get; set; }
        string COMPANY_NAME { get; set; }
        string PAY_REMARK { get; set; }
        double PAY_SUM { get; set; }
        string DELETE_FLAG { get; set; }
        string REMARK { get; set; }
        string SUPPLY_TYPE { get; set; }
        string SZ_NAME { get; set; }
        string PLAN_TYPE { get; set; }
    }
}
