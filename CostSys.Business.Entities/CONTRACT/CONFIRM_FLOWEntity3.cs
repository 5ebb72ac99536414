/*
 * Holds one row of change, contact, confirmation and contract fields. Every id here is a string,
 * unlike the int ids of CONFIRM_FLOWEntity2, so matching rows of the two types needs parsing or
 * formatting.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class CONFIRM_FLOWEntity3
    {
        public string CHANGE_ID { get; set; }
        public string CHANGE_DISPLAY_ID { get; set; }
        public string REMARK { get; set; }
        public string CONTACT_ID { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        public string CONFIRM_ID { get; set; }
        public string CONFIRM_DISPLAY_ID { get; set; }
        public string CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string UNIT { get; set; }
        public string PROFESSIONAL { get; set; }
        /// <summary>
        /// CONTRACT_SUM and CONTACT_SUM are the only numeric fields in this class.
        /// </summary>
        public double CONTRACT_SUM { get; set; }
        public double CONTACT_SUM { get; set; }
        public string K2_FLAG { get; set; }
        public string CHANGE_RANGE { get; set; }
    }
}
