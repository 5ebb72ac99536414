/*
 * Holds one contract-change record as public auto-properties with no logic, so each field starts
 * at its type's default: ints and doubles at zero, strings at null. CHANGEList2 carries a list of
 * these in its resultData.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class CHANGEEntity2
    {
        public int CONTRACT_CHANGE_ID { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public string CONTRACT_CHANGE_NAME { get; set; }
        public string CONTRACT_CHANGE_TYPE { get; set; }
        public string CONTRACT_CHANGE_REASON { get; set; }
        public int OBJ_ID { get; set; }
        public string STAGE { get; set; }
        public double CHANGE_DECLEAR_SUM { get; set; }
        public double CHANGE_DECLEAR_SUM_C { get; set; }
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2_TIME, CONFIRM_TIME, OPER_TIME and the other time fields are strings, so their date
        /// format is set by whoever fills them and is not checked here.
        /// </summary>
        public string K2_TIME { get; set; }
        public double K2_SUM { get; set; }
        public string CONFIRM_FLAG { get; set; }
        public string CONFIRM_TIME { get; set; }
        public string CONFIRM_SUM_FLAG { get; set; }
        public string CONFIRM_SUM_TIME { get; set; }
        public double CONFIRM_SUM { get; set; }
        public string REMARK { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }

        public string PROFESSIONAL { get; set; }
        public string REASONTYPE { get; set; }
        public string CHANGE_UNIT { get; set; }
        public string CHANGE_RANGE { get; set; }
        public string COST_VEST { get; set; }
        public double FEE_RETURN { get; set; }
        public double FEE_ADD { get; set; }
        public string PROCESS_IMPACT { get; set; }

        public string OBJ_NAME { get; set; }
        public string COST_MANAGE { get; set; }
        public string GH_FLAG { get; set; }

        /// <summary>
        /// XMSP, SYQK, SYJE, PROCESSID and GENERATE_FLAG are plain values too, and SYJE is the only
        /// double among them.
        /// </summary>
        public string XMSP { get; set; }
        public string SYQK { get; set; }
        public double SYJE { get; set; }
        public string PROCESSID { get; set; }
        public string GENERATE_FLAG { get; set; }
    }
}
