/*
 * Weekly plan header with string begin and end dates and double bank, in, out, last-week-paid and
 * balance amounts. IWEEKPLAN_BANK, IWEEKPLAN_INCOME, IWEEKPLAN_OUTCOME and IWEEKPLAN_URGENT each
 * carry an int WEEKPLAN_ID of the same name.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WEEKPLAN  
    /// 时间:2016-10-26 15:29:23
    /// </summary>
    public interface IWEEKPLAN
    {
        int WEEKPLAN_ID { get; set; }
        string WEEKPLAN_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        /// <summary>
        /// The dates are strings, so the type enforces no check that END_DATE falls after
        /// BEGIN_DATE.
        /// </summary>
        string BEGIN_DATE { get; set; }
        string END_DATE { get; set; }
        double BANK_SAVE { get; set; }
        double PLAN_IN { get; set; }
        double PLAN_OUT { get; set; }
        double LASTWEEK_PAID { get; set; }
        double PLAN_BALANCE { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string REMARK { get; set; }
        string WEEKPLAN_TYPE { get; set; }
        string PROCESSID { get; set; }
    }
}
