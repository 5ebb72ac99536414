/*
 * Holds one detail row with an int GLIDE_NO and the same int REQUESTPAY_ID field as
 * REQUESTPAYEntity. It also has double PAY_SCALE, PAY_CAN_SUM and PAY_SUM fields and a string
 * ISMAIN flag.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAY_PAYDETAILEntity
    {
        public int GLIDE_NO { get; set; }
        public int REQUESTPAY_ID { get; set; }
        public string PAY_CONDITION { get; set; }
        public double PAY_SCALE { get; set; }
        public double PAY_CAN_SUM { get; set; }
        public double PAY_SUM { get; set; }
        public int CONTRACT_PLAN_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string ISMAIN { get; set; }
    }
}
