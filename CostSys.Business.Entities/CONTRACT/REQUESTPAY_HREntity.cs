/*
 * Flat record of one payment request with no logic of its own. It has int keys for request,
 * object, company, contract and operator, a double REAL_SUM, and string flags and times.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_HREntity
    {
        /// <summary>
        /// This is an int, the same type as Vdef42 in REQUESTPAYParentJson, so it copies across
        /// without conversion.
        /// </summary>
        public int REQUESTPAY_ID { get; set; }
        public string REQUESTPAY_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        /// <summary>
        /// Stored beside CONTRACT_ID, but nothing here checks one against the other, and an unset
        /// CONTRACT_ID reads as 0.
        /// </summary>
        public string NO_CONTRACT_FLAG { get; set; }
        public string REQUESTPAY_TYPE { get; set; }
        public string SUBITEM { get; set; }
        public string SUPPLY_SAP_ID { get; set; }
        public string HS_TYPE { get; set; }
        public string HS_NAME { get; set; }
        public string SZ_TYPE { get; set; }
        public string SZ_NAME { get; set; }
        public string PAYMENT_TYPE { get; set; }
        public string PARTNER_UNIT { get; set; }
        public double REAL_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string LOGIN_NAME { get; set; }
        public string DELETE_FLAG { get; set; }
        public string JBLX { get; set; }
        public string TYPE_NAME { get; set; }
        public string SUB_TYPE_NAME { get; set; }
        public string OBJ_NAME { get; set; }
        public string COST_MANAGE { get; set; }
        public string OPER_NAME { get; set; }
        public string PROCESSID { get; set; }
    }
}
