/*
 * Two property-only classes that hold a row of values and run no logic, so nothing here validates,
 * parses or links the fields. Unset int and double properties read as 0 and unset strings and the
 * byte array as null, which callers can't tell apart from a stored zero or a missing value.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// Has the wider property set: numeric IDs as int alongside their string display forms, plus
    /// flag, read-state and file fields that the second class lacks.
    /// </summary>
    public class CONTACT_FLOWEntity2
    {
        public int CONTACT_ID { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        public int CONTRACT_CHANGE_ID { get; set; }
        public int OBJ_ID { get; set; }
        public string REMARK { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CC_UNIT { get; set; }
        public string PROFESSIONAL { get; set; }
        /// <summary>
        /// Stored as double, so any sums built from it follow binary floating-point rounding.
        /// </summary>
        public double ACCEPT_SUM { get; set; }
        public string CHANGE_UNIT { get; set; }
        public int OPER_ID { get; set; }
        /// <summary>
        /// Times here and in K2_TIME, READ_TIME and FINISH_DATE are plain strings, so their format
        /// is whatever the code filling them writes.
        /// </summary>
        public string OPER_TIME { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string GH_FLAG { get; set; }
        public string OBJ_NAME { get; set; }
        public string LOGIN_NAME { get; set; }
        public string COST_MANAGE { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NATURE { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public string LX_TYPE { get; set; }
        public string SX_TYPE { get; set; }
        public string ISREAD { get; set; }
        public string READ_TIME { get; set; }
        public string IMG_SRC { get; set; }
        /// <summary>
        /// Holds raw bytes despite its name, not a path string.
        /// </summary>
        public byte[] FILE_PATH { get; set; }
        public int CHANGE_CONTRACT_ID { get; set; }
        public string JS_FLAG { get; set; }
        public string CHANGE_CONTRACT_DISPLAY_ID { get; set; }
        public string FINISH_DATE { get; set; }
        public string PROCESSID { get; set; }
        public string CHANGE_RANGE { get; set; }
        public int CHANGE_GLIDENO { get; set; }
        public string RETURN_FLAG { get; set; }

        public string OBJ_DISPLAY_ID { get; set; }
        public string UNIT_TYPE { get; set; }
        public string CONTRACT_CHANGE_REASON { get; set; }
        public string COMPANY_NAME { get; set; }
    }
    /// <summary>
    /// Shares many property names with the class above but holds the operator as a name, OPER_NAME,
    /// rather than an int ID.
    /// </summary>
    public class CONTACT_FLOW_ZCEntity
    {
        public int CONTACT_ID { get; set; }
        public string CONTACT_DISPLAY_ID { get; set; }
        public string CONTRACT_CHANGE_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public string OBJ_NAME { get; set; }
        public string OBJ_DISPLAY_ID { get; set; }
        public string REMARK { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CC_UNIT { get; set; }
        public string PROFESSIONAL { get; set; }
        public string CHANGE_UNIT { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string SX_TYPE { get; set; }
        public string CHANGE_RANGE { get; set; }
        public string UNIT_TYPE { get; set; }
        /// <summary>
        /// A single string, so any list of files must be packed into one value by whatever code
        /// sets it.
        /// </summary>
        public string FILES { get; set; }
    }
}
