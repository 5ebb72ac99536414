/*
 * Holds one record with int SETTLEMENT_ID, OBJ_ID, COMPANY_ID, CONTRACT_ID and OPER_ID and a run
 * of double sums. No logic here ties those sums together. SETTLEMENTList carries lists of these
 * records.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class SETTLEMENTEntity
    {
        public int SETTLEMENT_ID { get; set; }
        public string SETTLEMENT_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int COMPANY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public double CONTRACT_SUM { get; set; }
        public double NOCOST_SUM { get; set; }
        public double USABLE_SUM { get; set; }
        /// <summary>
        /// CHANGE_DECLEAR_SUM, APPLY_SUM, WITHHOLD_SUM, REAL_SUM and REQUESTPAY_SUM have the same
        /// names and double type as fields on CHANGEEntity2 or REQUESTPAYEntity.
        /// </summary>
        public double CHANGE_DECLEAR_SUM { get; set; }
        public double APPLY_SUM { get; set; }
        public double WITHHOLD_SUM { get; set; }
        public double REAL_SUM { get; set; }
        public double REQUESTPAY_SUM { get; set; }
        public double NOPAY_SUM { get; set; }
        public double NOAPPLY_SUM_ADJUST { get; set; }
        public double SEND_SUM { get; set; }
        public double AUTHORIZE_SUM { get; set; }
        public string HTJS_TYPE { get; set; }
    }
}
