using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_BIDEntity
    {
        /// <summary>
        /// 考评ID
        /// </summary>
        public int BID_ID { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 考评名称
        /// </summary>
        public string BID_NAME { get; set; }
        /// <summary>
        /// 考评描述
        /// </summary>
        public string BID_DESC { get; set; }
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

    public class COST_BIDList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_BIDEntity> resultData { get; set; }

    }
}
