using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 回复联系单
    /// </summary>

    public class CONTACT_RETURNEntity
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// 联系单ID
        /// </summary>
        public int CONTACT_ID { get; set; }
        /// <summary>
        /// 变更单位
        /// </summary>
        public string CHANGE_UNIT { get; set; }
        /// <summary>
        /// 回复日期
        /// </summary>
        public string RETURN_DATE { get; set; }
        /// <summary>
        /// 回复状态
        /// </summary>
        public string RETURN_STATUS { get; set; }
        /// <summary>
        /// 来源标识
        /// </summary>
        public int SOURCE_FLAG { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        public string PROCESSID { get; set; }
        public List<CONTACT_RETURN_FILEEntity> FILE_Lst { get; set; }
    }
}
