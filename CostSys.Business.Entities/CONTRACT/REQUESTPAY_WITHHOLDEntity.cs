/*
 * Holds one row with int GLIDE_NO, WITHHOLD_ID, REQUESTPAY_ID and CONTRACT_ID, a string
 * WITHHOLD_TYPE and a double WITHHOLD_SUM.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_WITHHOLDEntity
    {
        public int GLIDE_NO { get; set; }
        public int WITHHOLD_ID { get; set; }
        public string WITHHOLD_TYPE { get; set; }
        public double WITHHOLD_SUM { get; set; }
        public int REQUESTPAY_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string WITHHOLD_DISPLAY_ID { get; set; }
    }
}
