/*
 * Control settings that carry an ACCOUNT_ID, wrapped in the same three envelopes used across these
 * files: one entity, a list, or an int result.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class CONTROL_ACCOUNTEntity
    {
        public int CONTROL_ID { get; set; }
        /// <summary>
        /// Shares its name and int type with COST_ACCOUNTEntity.ACCOUNT_ID; left unset it reads as
        /// 0.
        /// </summary>
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// CONTROL_FLAG and CONTROL_TYPE are plain strings, so this class enforces no set of
        /// allowed values for them.
        /// </summary>
        public string CONTROL_FLAG { get; set; }
        public string CONTROL_TYPE { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string CONTROL_DISPLAY_ID { get; set; }
        public string OPER_NAME { get; set; }
    }

    public class CONTROL_ACCOUNTListFirst
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public CONTROL_ACCOUNTEntity resultData { get; set; }
    }

    public class CONTROL_ACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTROL_ACCOUNTEntity> resultData { get; set; }
    }

    public class CONTROL_ACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
