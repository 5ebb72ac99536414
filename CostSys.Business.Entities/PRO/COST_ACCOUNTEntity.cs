using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_ACCOUNTEntity
    {
        /// <summary>
        /// 动态成本科目ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 科目ID
        /// </summary>
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// K2流程标记  1-通过   空或其它-不通过
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2流程状态时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OPER_NAME { get; set; }

    }
    public class COST_ACCOUNTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_ACCOUNTEntity> resultData { get; set; }

    }
    public class COST_ACCOUNTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
