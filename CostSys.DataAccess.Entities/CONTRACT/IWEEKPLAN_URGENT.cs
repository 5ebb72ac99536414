/*
 * Urgent-payment line of a weekly plan. It refers to a payment through int PAY_ID plus
 * PAY_DISPLAY_ID, and holds a double PAY_SUM with string date, company and remark fields.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WEEKPLAN_URGENT  
    /// 时间:2016-11-21 14:48:19
    /// </summary>
    public interface IWEEKPLAN_URGENT
    {
        int GLIDE_NO { get; set; }
        int WEEKPLAN_ID { get; set; }
        int PAY_ID { get; set; }
        string PAY_DISPLAY_ID { get; set; }
        string CHECK_DATE { get; set; }
        string COMPANY_NAME { get; set; }
        string PAY_REMARK { get; set; }
        double PAY_SUM { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
