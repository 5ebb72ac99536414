/*
 * Imported account rows with the same envelope pair used elsewhere: a list or an int result beside
 * resultCode and resultMsg.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class IMPORTACCOUNTEntity
    {
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        /// <summary>
        /// ACCOUNT_PAR_ID and MAIN_ID are strings here but ints in COST_ACCOUNTEntity. Moving a row
        /// from one to the other needs a parse, which fails on empty or non-numeric text.
        /// </summary>
        public string ACCOUNT_PAR_ID { get; set; }
        public string PLAN_FLAG { get; set; }
        public string CONTROL_FLAG { get; set; }
        public string CONTROL_TYPE { get; set; }
        public string MAIN_ID { get; set; }
    }

    public class IMPORTACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

    public class IMPORTACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<IMPORTACCOUNTEntity> resultData { get; set; }
    }
}
