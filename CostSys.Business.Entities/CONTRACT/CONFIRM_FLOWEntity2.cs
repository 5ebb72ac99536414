/*
 * Holds one confirmation record as plain auto-properties: int CONTRACT_CONFIRM_ID,
 * CONTRACT_CHANGE_ID, CONTRACT_CONTACT_ID, OPER_ID and OBJ_ID, with display ids, names and times
 * kept as strings. CONFIRM_FLOWList2 carries a list of these.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class CONFIRM_FLOWEntity2
    {
        public int CONTRACT_CONFIRM_ID { get; set; }
        public string K2_FLAG { get; set; }
        public int CONTRACT_CHANGE_ID { get; set; }
        public int CONTRACT_CONTACT_ID { get; set; }
        public string CONTRACT_CONFIRM_DISPLAY_ID { get; set; }
        public string FINISH_DATE { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string REMARK { get; set; }
        public string CHANGE_UNIT { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        public string PROFESSIONAL { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        /// <summary>
        /// CONFIRM_DECLEAR_SUM is the only amount here. It is a double that reads 0 when unset, and
        /// that cannot be told apart from a real zero.
        /// </summary>
        public double CONFIRM_DECLEAR_SUM { get; set; }
        public int OBJ_ID { get; set; }
        public string OBJ_NAME { get; set; }
        public string OBJ_DISPLAY_ID { get; set; }
        public string LOGIN_NAME { get; set; }
        public string PROCESSID { get; set; }
    }
}
