using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    /// <summary>
    /// 退房详情表
    /// </summary>
    public class RETURNEntity
    {
        public int RETURN_ID { get; set; }
		/// <summary>
        /// 房源ID
        /// </summary>
        public int HOUSES_ID { get; set; }
		/// <summary>
        /// 已收金额
        /// </summary>
        public double RECEIVE_FEE { get; set; }
		/// <summary>
        /// 已退金额
        /// </summary>
        public double RETURN_FEE { get; set; }
		/// <summary>
        /// 转存金额
        /// </summary>
        public double TRANSFER_FEE { get; set; }
		/// <summary>
        /// 应退金额
        /// </summary>
        public double REFUND_FEE { get; set; }
		/// <summary>
        /// 退房原因
        /// </summary>
        public string REMARK { get; set; }
        public string DELETE_FLAG { get; set; }
		/// <summary>
        /// 经办人
        /// </summary>
        public int OPER_ID { get; set; }
		/// <summary>
        /// 创建时间
        /// </summary>
        public string OPER_TIME { get; set; }
		/// <summary>
        /// K2消息 0未发送 1已发送 2已通知
        /// </summary>
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
    }
    public class RETURNEntity_TZ
    {
        public int RETURN_ID { get; set; }
        /// <summary>
        /// 房源ID
        /// </summary>
        public int HOUSES_ID { get; set; }
        /// <summary>
        /// 单元
        /// </summary>
        public string BALCONY_NAME { get; set; }
        /// <summary>
        /// 室号
        /// </summary>
        public string ROOM_NO { get; set; }
        /// <summary>
        /// 户型
        /// </summary>
        public string HOUSES_TYPE { get; set; }
        public double TOTAL_PRICE { get; set; }
        /// <summary>
        /// 应退金额
        /// </summary>
        public double REFUND_FEE { get; set; }
        /// <summary>
        /// 退房原因
        /// </summary>
        public string REMARK { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string OPER_TIME { get; set; }
        /// <summary>
        /// K2消息 0未发送 1已发送 2已通知
        /// </summary>
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
    }
    public class RETURNList_TZ
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<RETURNEntity_TZ> resultData { get; set; }
    }
}
