/*
 * Bill line attached to a payment through int PAY_ID. It holds bill type, number and fee, acceptor
 * bank details, and double rate and money pairs.
 */
namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// 描述：PAY_BILL  
    /// 时间:2017-8-21 16:48:50
    /// </summary>
    public interface IPAY_BILL
    {
        int GLIDE_NO { get; set; }
        int PAY_ID { get; set; }
        string BILL_TYPE { get; set; }
        string BILL_NUMBER { get; set; }
        double BILL_FEE { get; set; }
        string REMARK { get; set; }
        string DELETE_FLAG { get; set; }
        string ACCEPTOR { get; set; }
        string ACCEPTOR_ACCOUNT { get; set; }
        string ACCEPTOR_BANKNAME { get; set; }
        string ACCEPTOR_CARD { get; set; }
        string BILL_NAME { get; set; }
        /// <summary>
        /// Each rate sits beside a money amount, both stored. The type does not derive one from the
        /// other, so they stay consistent only if both are written.
        /// </summary>
        double SECURITY_RATE { get; set; }
        double SECURITY_MONEY { get; set; }
        double EXPOSURE_MONEY { get; set; }
        double POUNDAGE_RATE { get; set; }
        double POUNDAGE_MONEY { get; set; }
        string BUSINESSTYPE { get; set; }
        string TYPENO { get; set; }
    }
}
