/*
 * Contract header shape with int object and company links, string name, type, subtype and partner
 * fields, and a double usable sum. Its CONTRACT_ID and CONTRACT_DISPLAY_ID pair follows the int id
 * plus string display id pattern used by other records here.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：INFO_HR  
    /// 时间:2017-9-3 15:43:43
    /// </summary>
    public interface IINFO_HR
    {
        int CONTRACT_ID { get; set; }
        string CONTRACT_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        string NO_CONTRACT_FLAG { get; set; }
        string CONTRACT_NAME { get; set; }
        string CONTRACT_TYPE { get; set; }
        string CONTRACT_SUB_TYPE { get; set; }
        string PARTNER_UNIT { get; set; }
        string CONTRACT_DATE { get; set; }
        double USABLE_SUM { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        /// <summary>
        /// EX1 and EX2 are free string slots, and the type places no constraint on what they hold.
        /// </summary>
        string EX1 { get; set; }
        string EX2 { get; set; }
    }
}
