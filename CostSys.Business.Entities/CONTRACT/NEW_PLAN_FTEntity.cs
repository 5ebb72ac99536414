/*
 * One nested row of NEW_PLANEntity.FT_Lst, with doubles for APPORTION_SUM and PLAN_FEE and string
 * ids.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLAN_FTEntity
    {
        public string YT_ID { get; set; }
        public string PAR_ID { get; set; }
        public string YT_DISPLAY_ID { get; set; }
        public string YT_NAME { get; set; }
        public double APPORTION_SUM { get; set; }
        public string OPER_ID { get; set; }
        public string GLIDE_NO { get; set; }
        public double PLAN_FEE { get; set; }
    }
}
