/*
 * Flat purchase record keyed by a string ID and linked to a payment request and a payment by int
 * ids. All money fields are doubles, and the record has no logic.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class PURCHASEEntity
    {
        public string ID { get; set; }
        public int REQUESTPAY_ID { get; set; }
        public int PAY_ID { get; set; }
        /// <summary>
        /// The short field names are kept exactly as written; renaming any property changes the
        /// name that reflection-based mapping or serialization sees.
        /// </summary>
        public string HTH { get; set; }
        public string DDH { get; set; }
        public string DDRQ { get; set; }
        public string GYS { get; set; }
        public string CGY { get; set; }
        public string CGBM { get; set; }
        public double NTOTALASTNUM { get; set; }
        public double ZJE { get; set; }
        public double DHJE { get; set; }
        public double RKJE { get; set; }
        public double FPJE { get; set; }
        public double WKP { get; set; }
        public double SQJE { get; set; }
        public double DDWSQ { get; set; }
        public double FPWSQ { get; set; }
        public double FKJE { get; set; }
        public double DDWFK { get; set; }
        public double FPWFK { get; set; }
        public string GSID { get; set; }
        public string XMID { get; set; }
        public double REAL_SUM { get; set; }
        public double APPLY_SUM { get; set; }
        public double DDBCQKJE { get; set; }
        public double DDWQKJE { get; set; }
        public double DDFPWQKJE { get; set; }
        public double DDBCKKJE { get; set; }
        public double DDBCFKJE { get; set; }
        public double DDYFJE { get; set; }
        /// <summary>
        /// This is a string flag, as in the other entities here, rather than a bool.
        /// </summary>
        public string DELETE_FLAG { get; set; }
    }
}
