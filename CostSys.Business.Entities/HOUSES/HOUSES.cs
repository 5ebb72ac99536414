using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    public class HOUSESEntity
    {
        public int HOUSES_ID { get; set; }
        public string HOUSES_DISPLAY_ID { get; set; }
        public string HOUSES_NAME { get; set; }
        public int BALCONY_ID { get; set; }
		/// <summary>
        /// 单元
        /// </summary>
        public string BALCONY_NAME { get; set; }
		/// <summary>
        /// 室号
        /// </summary>
        public string ROOM_NO { get; set; }
		/// <summary>
        /// 梯位
        /// </summary>
        public int ELEMENT { get; set; }
		/// <summary>
        /// 户型
        /// </summary>
        public string HOUSES_TYPE { get; set; }
		/// <summary>
        /// 建筑面积
        /// </summary>
        public double BUILDING_AREA { get; set; }
		/// <summary>
        /// 套内面积
        /// </summary>
        public double INNER_AREA { get; set; }
		/// <summary>
        /// 公摊面积
        /// </summary>
        public double POOL_AREA { get; set; }
		/// <summary>
        /// 销售面积
        /// </summary>
        public double SALES_AREA { get; set; }
		/// <summary>
        /// 住宅单价
        /// </summary>
        public double UNIT_PRICE { get; set; }
		/// <summary>
        /// 住宅总价
        /// </summary>
        public double TOTAL_PRICE { get; set; }
		/// <summary>
        /// 状态(0未域价 1已域价 2已定金 3预订 4已认购 5已签约)
        /// </summary>
        public string STATUS { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public double OLD_UNIT_PRICE { get; set; }
        public double OLD_TOTAL_PRICE { get; set; }
        public int OBJ_ID { get; set; }

        public string OBJ_DISPLAY_ID { get; set; }
        public string OBJ_NAME { get; set; }
        public string IS_PARK { get; set; }

    }
    public class HOUSESEntity_Report
    {
        public int BALCONY_ID { get; set; }
        public string BALCONY_NAME { get; set; }
        public int HOUSESCOUNTS { get; set; }
        /// <summary>
        /// 销售面积
        /// </summary>
        public double SALES_AREA { get; set; }
        /// <summary>
        /// 住宅单价
        /// </summary>
        public double UNIT_PRICE { get; set; }
        /// <summary>
        /// 住宅总价
        /// </summary>
        public double TOTAL_PRICE { get; set; }
        /// <summary>
        /// 认购金额个数
        /// </summary>
        public double SUBSCRIPTION_COUNT { get; set; }
        /// <summary>
        /// 认购金额
        /// </summary>
        public double SUBSCRIPTION_TOTAL { get; set; }
        /// <summary>
        /// 签约金额
        /// </summary>
        public double SIGN_TOTAL { get; set; }
        /// <summary>
        /// 货值
        /// </summary>
        public double REAL_FEE { get; set; }
        public double UNIT_PRICE_TOTAL { get; set; }
    }
    /// <summary>
    /// 外部台账tz
    /// </summary>
    public class HOUSESEntity_TZ
    {
        /// <summary>
        /// 室号
        /// </summary>
        public string ROOM_NO { get; set; }
        /// <summary>
        /// 户型
        /// </summary>
        public string HOUSES_TYPE { get; set; }
        /// <summary>
        /// 单元
        /// </summary>
        public string BALCONY_NAME { get; set; }
        /// <summary>
        /// 住宅总价
        /// </summary>
        public double TOTAL_PRICE { get; set; }
    }

    public class HOUSESList_REPORT
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HOUSESEntity_Report> resultData { get; set; }
    }
    public class HOUSESList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HOUSESEntity> resultData { get; set; }
    }

    public class HOUSESQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
