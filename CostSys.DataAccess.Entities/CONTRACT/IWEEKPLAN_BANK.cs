/*
 * Bank balance line of a weekly plan: a card number string and a double balance, keyed by int
 * WEEKPLAN_ID.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：WEEKPLAN_BANK  
    /// 时间:2016-10-26 16:25:21
    /// </summary>
    public interface IWEEKPLAN_BANK
    {
        int GLIDE_NO { get; set; }
        int WEEKPLAN_ID { get; set; }
        string PARTNER_CARD_NO { get; set; }
        double BANK_BALANCE { get; set; }
        string DELETE_FLAG { get; set; }
    }
}
