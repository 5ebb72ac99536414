using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_ASSESSEntity
    {
        /// <summary>
        /// 动态成本考核ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>     
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 考核科目ID
        /// </summary>
        public int ASSESS_ID { get; set; }
        /// <summary>
        /// 考核科目编码
        /// </summary>
        public string ASSESS_DISPLAY_ID { get; set; }
        /// <summary>
        /// 考核科目名称
        /// </summary>
        public string ASSESS_NAME { get; set; }
        /// <summary>
        /// 考核科目父ID
        /// </summary>
        public int ASSESS_PAR_ID { get; set; }
        /// <summary>
        /// 考核科目分数
        /// </summary>
        public double SCORE { get; set; }
        /// <summary>
        /// 考核描述
        /// </summary>
        public string DESCRIPTION { get; set; }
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
        /// <summary>
        /// K2流程标记
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// K2流程状态时间
        /// </summary>
        public string K2_TIME { get; set; }
        /// <summary>
        /// 考核科目是否为最细级
        /// </summary>
        public string IS_LAST { get; set; }
    }

    public class COST_ASSESSList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_ASSESSEntity> resultData { get; set; }

    }
    public class COST_ASSESSQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }

    }
}
