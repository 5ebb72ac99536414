/*
 * Flat record of one contract header, and the element type of INFO_HRList.resultData.
 * CONTRACT_TYPE and CONTRACT_SUB_TYPE sit beside TYPE_NAME and SUB_TYPE_NAME, and nothing here
 * keeps each code in step with its name.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class INFO_HREntity
    {
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public string NO_CONTRACT_FLAG { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_TYPE { get; set; }
        public string TYPE_NAME { get; set; }
        public string CONTRACT_SUB_TYPE { get; set; }
        public string SUB_TYPE_NAME { get; set; }
        public string PARTNER_UNIT { get; set; }
        public string CONTRACT_DATE { get; set; }
        public double USABLE_SUM { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string LOGIN_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string DELETE_FLAG { get; set; }
        public string EX1 { get; set; }
        public string EX2 { get; set; }

        /// <summary>
        /// This is a string, so any numeric use needs a parse first.
        /// </summary>
        public string OBJ_COUNT { get; set; }
    }
}
