/*
 * Read-write shape of a contract link record. It has a name, a display id, party units, a sponsor
 * and sponsor date, a double FUTURE_SUM, and the usual flag and operator members.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：OWNER_LINK  
    /// 时间:2017-8-5 10:11:50
    /// </summary>
    public interface IOWNER_LINK
    {
        int CONTRACT_LINK_ID { get; set; }
        string CONTRACT_LINK_DISPLAY_ID { get; set; }
        string CONTRACT_LINK_NAME { get; set; }
        /// <summary>
        /// OBJ_ID, CONTRACT_ID and CONTRACT_CHANGE_ID are strings here, while other interfaces
        /// declare them as int, so matching across records requires parsing, which fails on
        /// non-numeric text.
        /// </summary>
        string OBJ_ID { get; set; }
        string CONTRACT_ID { get; set; }
        string CONTRACT_CHANGE_ID { get; set; }
        string PARTNERA_UNIT { get; set; }
        string PARTNERB_UNIT { get; set; }
        string SPONSOR { get; set; }
        string SPONSOR_DATE { get; set; }
        string PROFESSIONAL { get; set; }
        double FUTURE_SUM { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string REMARK { get; set; }
    }
}
