/*
 * Defines the read-write shape of one detail row. It carries int links through CONTRACT_ID,
 * CONTRACT_INFO_ID, OBJ_ID and COMPANY_ID, a double usable amount, and string party, bank and date
 * fields, and has no behaviour.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：DETAIL_HR  
    /// 时间:2017-9-3 15:52:28
    /// </summary>
    public interface IDETAIL_HR
    {
        int CONTRACT_DETAIL_ID { get; set; }
        int CONTRACT_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        string PARTNER_UNIT { get; set; }
        string PARTNER_PERSON { get; set; }
        string PARTNER_CARD_NO { get; set; }
        string BANK_ACCOUNT { get; set; }
        string PAY_TYPE { get; set; }
        double USABLE_SUM { get; set; }
        /// <summary>
        /// The dates are plain strings with no format the type enforces, so comparing them as text
        /// can misorder unpadded parts: "10" sorts before "9".
        /// </summary>
        string CONTRACT_DATE { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        string PARTNERB_UNIT { get; set; }
        string PAY_DATE { get; set; }
        string REMARK { get; set; }
        int CONTRACT_INFO_ID { get; set; }
    }
}
