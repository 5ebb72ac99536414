/*
 * A two-level plan structure. COST_CONTRACT_PLAN_MAINEntity carries header fields and a list of
 * COST_CONTRACT_PLANEntity detail rows. Each detail row also repeats PLAN_ID and PLAN_NAME and
 * sits under other rows through PAR_ID, LEVEL and HASCHILD. Each type has its own list envelope
 * and int-result envelope.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    public class COST_CONTRACT_PLANEntity
    {
        //子类1
        public int PLAN_DETAIL_ID { get; set; }
        /// <summary>
        /// Matches the header's PLAN_ID by name and type; nothing here keeps the two in step when
        /// rows sit in COST_CONTRACT_PLANLst.
        /// </summary>
        public int PLAN_ID { get; set; }
        public string PLAN_NAME { get; set; }
        /// <summary>
        /// Parent detail id; it is an int, so a row whose parent was never set reads as 0.
        /// </summary>
        public int PAR_ID { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        public string CONTRACT_TYPE { get; set; }
        public string APPORTION_TYPE { get; set; }
        public string TYPE { get; set; }
        /// <summary>
        /// A string, while PLAN_FEE is a double; this class parses neither of them.
        /// </summary>
        public string PRICE_PERCENT { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// Set by whoever builds the rows; LEVEL and HASCHILD are not computed from PAR_ID here.
        /// </summary>
        public int LEVEL { get; set; }
        public bool HASCHILD { get; set; }//是否有子节点

        public double PLAN_FEE { get; set; }

    }

    public class COST_CONTRACT_PLANQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

    public class COST_CONTRACT_PLANList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_CONTRACT_PLANEntity> resultData { get; set; }
    }

    public class COST_CONTRACT_PLAN_MAINEntity
    {
        //父类
        public int PLAN_ID { get; set; }
        public string PLAN_TYPE { get; set; }
        public string PLAN_NAME { get; set; }
        public string STATUE { get; set; }
        /// <summary>
        /// A string, so when two versions are compared as text "10" sorts before "9".
        /// </summary>
        public string VERSION_NO { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }

        public List<COST_CONTRACT_PLANEntity> COST_CONTRACT_PLANLst { get; set; }//从类
    }

    public class COST_CONTRACT_PLAN_MAINList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_CONTRACT_PLAN_MAINEntity> resultData { get; set; }
    }

    public class COST_CONTRACT_PLAN_MAINQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
