/*
 * Holds one detail row with an int GLIDE_NO and the same int CONTRACT_CHANGE_ID field as
 * CHANGEEntity2, plus contract fields. CHANGE_DETAILList2 carries lists of these rows.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class CHANGE_DETAILEntity2
    {
        public int GLIDE_NO { get; set; }
        public int CONTRACT_CHANGE_ID { get; set; }
        public int CONTRACT_ID { get; set; }
        public string BULID_UNIT { get; set; }
        public double SHARE_FEE { get; set; }
        public string CONTRACT_NAME { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_DESCRIPTION { get; set; }
        public string UNIT_TYPE { get; set; }
        public string GENERATE_FLAG { get; set; }
    }
}
