using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class CONTRACT_PLANEntity
    {
        /// <summary>
        /// 合同计划表ID
        /// </summary>		
        public int PCP_ID { get; set; }
        /// <summary>
        /// 删除标记    1-删除、空或其它-未删除
        /// </summary>		
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>		
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 合约规划ID
        /// </summary>		
        public int PLAN_ID { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>		
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>		
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 规划名称
        /// </summary>		
        public string PLAN_NAME { get; set; }
        /// <summary>
        /// 目标成本
        /// </summary>		
        public double PLAN_ALL_SUM { get; set; }
        /// <summary>
        /// 规划编码
        /// </summary>		
        public string PLAN_DISPLAY_ID { get; set; }
        /// <summary>
        /// 领导会议是否通过
        /// </summary>		
        public string HYGH_K2_FLAG { get; set; }
    }

    public class CONTRACT_PLANList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CONTRACT_PLANEntity> resultData { get; set; }

    }
    public class CONTRACT_PLANQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
