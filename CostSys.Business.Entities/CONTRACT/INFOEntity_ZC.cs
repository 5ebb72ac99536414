/*
 * Flat record of one contract with text ids and a double CONTRACT_SUM; it has no behaviour and is
 * the element type of INFOEntity_ZC_LIST.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFOEntity_ZC
    {
        public string K2_CODE { get; set; }
        public string OBJ_DISPLAY_ID { get; set; }
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// This is a string, but DETAIL_HREntity stores CONTRACT_ID as int, so moving values
        /// between them needs a parse.
        /// </summary>
        public string CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string PARTNERA_UNIT { get; set; }
        public string PARTNERB_UNIT { get; set; }
        public double CONTRACT_SUM { get; set; }
        public string CONTRACT_DATE { get; set; }
        public string SUPPLY_SAP_ID { get; set; }
    }
}
