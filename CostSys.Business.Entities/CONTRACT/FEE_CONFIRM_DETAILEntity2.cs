/*
 * Holds one detail row with int GLIDE_NO, FEE_CONFIRM_ID and CONTRACT_ID and a double CUT_FEE. The
 * name BUILD_UNIT here differs from BULID_UNIT on CHANGE_DETAILEntity2.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class FEE_CONFIRM_DETAILEntity2
    {
        public int GLIDE_NO { get; set; }
        public int FEE_CONFIRM_ID { get; set; }
        public string BUILD_UNIT { get; set; }
        public int CONTRACT_ID { get; set; }
        public double CUT_FEE { get; set; }
        public string REMARK { get; set; }
        public string CONTRACT_DISPLAY_ID { get; set; }
        public string CONTRACT_NAME { get; set; }
    }
}
