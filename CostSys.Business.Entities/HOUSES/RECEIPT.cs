using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    public class RECEIPTEntity
    {
        public int RECEIPT_ID { get; set; }
		/// <summary>
        /// 房源ID
        /// </summary>
        public int HOUSES_ID { get; set; }
		/// <summary>
        /// 收款类型(1 定金收款 2 意向金退款 3 合同退款 4 投诉退款)
        /// </summary>
        public string RECEIVE_TYPE { get; set; }
		/// <summary>
        /// 定金
        /// </summary>
        public double DEPOSIT_FEE { get; set; }
		/// <summary>
        /// 首付款
        /// </summary>
        public double FIRST_PAYMENT_FEE { get; set; }
		/// <summary>
        /// 按揭款
        /// </summary>
        public double MORTGAGE_FEE { get; set; }
		/// <summary>
        /// 尾款
        /// </summary>
        public double TAIL_FEE { get; set; }
		/// <summary>
        /// 应收金额
        /// </summary>
        public double RECEIVABLE_FEE { get; set; }
		/// <summary>
        /// 实收金额
        /// </summary>
        public double REAL_FEE { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
		/// <summary>
        /// 创建时间
        /// </summary>
        public string OPER_TIME { get; set; }
		/// <summary>
        /// 收款日期
        /// </summary>
        public string RECEIVE_DATE { get; set; }
		/// <summary>
        /// 状态
        /// </summary>
        public string STATUS { get; set; }

        public string REMARK { get; set; }


    }
    public class RECEIPTEntity_TZ
    {
        public int RECEIPT_ID { get; set; }
        /// <summary>
        /// 房源ID
        /// </summary>
        public int HOUSES_ID { get; set; }
        /// <summary>
        /// 收款类型(1 定金收款 2 意向金退款 3 合同退款 4 投诉退款)
        /// </summary>
        public string RECEIVE_TYPE { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        public double REAL_FEE { get; set; }
        /// <summary>
        /// 收款日期
        /// </summary>
        public string RECEIVE_DATE { get; set; }

        public string REMARK { get; set; }

        public double TOTAL_PRICE { get; set; }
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

    }
    public class RECEIPTList_TZ
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<RECEIPTEntity_TZ> resultData { get; set; }
    }
    public class RECEIPTQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

    public class RECEIPTList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<RECEIPTEntity> resultData { get; set; }
    }
}
