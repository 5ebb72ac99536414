/*
 * Flat record of one contract link, and the element type of OWNER_LINKList. It has an int key,
 * string references to an object, a contract and a change, and a double FUTURE_SUM.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class OWNER_LINKEntity
    {
        public int CONTRACT_LINK_ID { get; set; }
        public string CONTRACT_LINK_DISPLAY_ID { get; set; }
        public string CONTRACT_LINK_NAME { get; set; }
        /// <summary>
        /// OBJ_ID and CONTRACT_ID are strings here but ints in DETAIL_HREntity, so values passed
        /// between them need conversion.
        /// </summary>
        public string OBJ_ID { get; set; }
        public string CONTRACT_ID { get; set; }
        public string CONTRACT_CHANGE_ID { get; set; }
        public string PARTNERA_UNIT { get; set; }
        public string PARTNERB_UNIT { get; set; }
        public string SPONSOR { get; set; }
        public string SPONSOR_DATE { get; set; }
        public string PROFESSIONAL { get; set; }
        public double FUTURE_SUM { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string REMARK { get; set; }
        public string OPER_NAME { get; set; }
    }
}
