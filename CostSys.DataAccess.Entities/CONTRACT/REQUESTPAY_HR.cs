/*
 * Request-for-payment shape for the _HR records. It mirrors a subset of IREQUESTPAY's members
 * (object, company and contract links, classifiers, partner unit, REAL_SUM) and adds JBLX. Its
 * REQUESTPAY_ID matches the same-named int on IREQUESTPAY_DETAIL_HR rows.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：REQUESTPAY_HR  
    /// 时间:2017-9-3 17:29:30
    /// </summary>
    public interface IREQUESTPAY_HR
    {
        int REQUESTPAY_ID { get; set; }
        string REQUESTPAY_DISPLAY_ID { get; set; }
        int OBJ_ID { get; set; }
        int COMPANY_ID { get; set; }
        int CONTRACT_ID { get; set; }
        string NO_CONTRACT_FLAG { get; set; }
        string REQUESTPAY_TYPE { get; set; }
        string SUBITEM { get; set; }
        string SUPPLY_SAP_ID { get; set; }
        string HS_TYPE { get; set; }
        string HS_NAME { get; set; }
        string SZ_TYPE { get; set; }
        string SZ_NAME { get; set; }
        string PAYMENT_TYPE { get; set; }
        string PARTNER_UNIT { get; set; }
        double REAL_SUM { get; set; }
        string REMARK { get; set; }
        string K2_FLAG { get; set; }
        string K2_TIME { get; set; }
        int OPER_ID { get; set; }
        string OPER_TIME { get; set; }
        string DELETE_FLAG { get; set; }
        /// <summary>
        /// JBLX is a free string, and the type enforces no set of values.
        /// </summary>
        string JBLX { get; set; }
        string PROCESSID { get; set; }
    }
}
