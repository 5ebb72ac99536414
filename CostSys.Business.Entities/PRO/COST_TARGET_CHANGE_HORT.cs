/*
 * Data shapes for a target cost change header that is tied to a target by TARGET_ID and carries
 * its own list of COST_TARGET_CHANGE_FLOWEntity rows. List and single-integer envelopes carry a
 * result code and message.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.PRO
{
    public class COST_TARGET_CHANGE_HORTEntity2
    {
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// 目标成本ID
        /// </summary>
        public int TARGET_ID { get; set; }
		/// <summary>
        /// 单据ID  为0则是预算调整书  为1则是合同成本变更书
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }

        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
		/// <summary>
        /// 流水关联单号
        /// </summary>
        public string CHANGE_GLIDE_DISPLAY_NO { get; set; }
        /// <summary>
        /// The child flow rows travel inside the header, so one object can return a change together
        /// with all its rows. The list is not initialized here, so it stays null until a caller
        /// sets it.
        /// </summary>
        public List<COST_TARGET_CHANGE_FLOWEntity> COST_TARGET_CHANGE_FLOWEList { get; set; }
    }

    public class COST_TARGET_CHANGE_HORTList2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<COST_TARGET_CHANGE_HORTEntity2> resultData { get; set; }
    }

    public class COST_TARGET_CHANGE_HORTQuery2
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
