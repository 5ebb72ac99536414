/*
 * One plan line with double amounts and a nested list of NEW_PLAN_FTEntity rows in FT_Lst.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class NEW_PLANEntity
    {
        public string GLIDE_NO { get; set; }
        public string PLAN_DETAIL_ID { get; set; }
        public string PAR_ID { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        public double COST_SUM { get; set; }
        public double COST_ACTIVE { get; set; }
        public string PLAN_TYPE { get; set; }
        public double CURR_PLAN_SUM { get; set; }
        public double EXCEPT_SUM { get; set; }
        public string EXCEPT_TYPE { get; set; }
        public double CANPLAN_SUM { get; set; }
        public string OPER_ID { get; set; }
        public string SOURCE_FLAG { get; set; }
        public string CONTRACT_ID { get; set; }
        /// <summary>
        /// This is null until assigned, so code that walks the nested rows must check for null.
        /// Each nested row also carries its own PAR_ID, GLIDE_NO and OPER_ID, and nothing here
        /// keeps them equal to the parent's.
        /// </summary>
        public List<NEW_PLAN_FTEntity> FT_Lst { get; set; }
    }
}
