namespace CostSys.Business.Entities.CONTRACT
{
    /// <summary>
    /// 通知回复
    /// </summary>

    public class ALLOTEntity
    {
        /// <summary>
        /// ALLOTID主键ID
        /// </summary>
        public int CONTRACT_ID { get; set; }
        /// <summary>
        /// 客体ID
        /// </summary>
        public int OBJ_ID { get; set; }
        /// <summary>
        /// 客体NAME
        /// </summary>
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// 操作者ID
        /// </summary>
        public int OPER_ID { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// 策划ID
        /// </summary>
        public int PAR_ID { get; set; }
        /// <summary>
        /// 客体类型
        /// </summary>
        public string OBJ_TYPE { get; set; }
    }
}
