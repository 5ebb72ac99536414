/*
 * Holds one record as plain auto-properties, with int OBJ_ID, FEE_CONFIRM_ID, CONTRACT_CONFIRM_ID,
 * CONTACT_ID, CONTRACT_ID and OPER_ID. Most ids are paired with a string display id or name.
 * FEE_CONFIRM_FLOWList2 carries lists of these records.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class FEE_CONFIRM_FLOWEntity2
    {
        public int OBJ_ID { get; set; }
        public string OBJ_NAME { get; set; }
        public int FEE_CONFIRM_ID { get; set; }
        public string FEE_DISPLAY_ID { get; set; }
        public int CONTRACT_CONFIRM_ID { get; set; }
        public string CONTRACT_CONFIRM_DISPLAY_ID { get; set; }
        public int CONTACT_ID { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// DECLEAR_FEE and CONFIRM_FEE are doubles that default to 0.
        /// </summary>
        public double DECLEAR_FEE { get; set; }
        public double CONFIRM_FEE { get; set; }
        public string REMARK { get; set; }
        public string CONTENT { get; set; }
        public string CHANGE_RESULT { get; set; }
        public string K2_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string GH_FLAG { get; set; }
        public string OPER_TIME { get; set; }
        public string COST_MANAGE { get; set; }
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// CONTRACT_SUM is a string here, unlike the double sums on the other entities, so using it
        /// as a number requires parsing.
        /// </summary>
        public string CONTRACT_SUM { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public string JS_FLAG { get; set; }
        public string PROCESSID { get; set; }
    }
}
