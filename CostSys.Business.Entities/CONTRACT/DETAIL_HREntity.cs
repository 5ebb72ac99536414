/*
 * Holds one contract detail row as plain settable properties with no logic, and is the element
 * type of DETAIL_HRList.resultData. Ids and amounts are value types that read as 0 when never set,
 * while every text field, dates included, reads as null, so callers cannot tell an unset id from a
 * real 0.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class DETAIL_HREntity
    {
       public int CONTRACT_DETAIL_ID { get; set; }
       public int CONTRACT_ID { get; set; }
       public int OBJ_ID { get; set; }
       public string OBJ_NAME { get; set; }
       public int COMPANY_ID { get; set; }
       public string PARTNER_UNIT { get; set; }
       public string PARTNER_PERSON { get; set; }
       public string PARTNER_CARD_NO { get; set; }
       public string BANK_ACCOUNT { get; set; }
       public string PARTNERB_UNIT { get; set; }
       public string PAY_DATE { get; set; }
       public string PAY_TYPE { get; set; }
       public double USABLE_SUM { get; set; }
       public string CONTRACT_DATE { get; set; }
       public string REMARK { get; set; }
       public int OPER_ID { get; set; }
       public string OPER_NAME { get; set; }
       public string OPER_TIME { get; set; }
       public string DELETE_FLAG { get; set; }
       /// <summary>
       /// A second object and company id pair beside OBJ_ID and COMPANY_ID; nothing here ties the
       /// two pairs together or checks that they agree.
       /// </summary>
       public int HT_OBJ_ID { get; set; }
       public int HT_COMPANY_ID { get; set; }
       public string CONTRACT_NAME { get; set; }
       public string CONTRACT_TYPE { get; set; }
       public string CONTRACT_SUB_TYPE { get; set; }
       public string HT_CONTRACT_DATE { get; set; }
       public int CONTRACT_INFO_ID { get; set; }
       public string DY_OBJ_NAME { get; set; }
       public string DY_CONTRACT_DISPLAY_ID { get; set; }
    }
}
