/*
 * Data shapes for a price adjustment. PRICEEntity is the header, tied to a project by OBJ_ID. Each
 * PRICE_DETAILEntity points back to a header through PRICE_ID and to one house through HOUSES_ID,
 * carrying that house's areas with its old and new unit and total prices. The remaining classes
 * are envelopes with a result code, a message and either a list or an integer.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    public class PRICEEntity
    {
        public int PRICE_ID { get; set; }
        public string PRICE_NAME { get; set; }
        /// <summary>
        /// The price date is kept as a string, so no date parsing or check happens here.
        /// </summary>
        public string PRICE_DATE { get; set; }
        public string PRICE_TYPE { get; set; }
		/// <summary>
        /// 所属项目
        /// </summary>
        public int OBJ_ID { get; set; }
        public string OBJ_DISPLAY_ID { get; set; }
        public string OBJ_NAME { get; set; }
        /// <summary>
        /// 所属楼栋
        /// </summary>
        public string BALCONY_NAME { get; set; }
		/// <summary>
        /// K2消息 0未发送 1已发送 2已通知
        /// </summary>
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
		/// <summary>
        /// 是否删除
        /// </summary>
        public string DELETE_FLAG { get; set; }
		/// <summary>
        /// 发起人
        /// </summary>
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
    }
    public class PRICE_DETAILEntity
    {
        public int PRICE_DETAIL_ID { get; set; }
        public int PRICE_ID { get; set; }
        /// <summary>
        /// 楼盘
        /// </summary>
        public int HOUSES_ID { get; set; }
        /// <summary>
        /// 房号
        /// </summary>
        public string HOUSES_NAME { get; set; }
        /// <summary>
        /// 梯位
        /// </summary>
        public string ELEMENT { get; set; }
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

        /// <summary>
        /// 建筑面积
        /// </summary>
        public double BUILDING_AREA { get; set; }
        /// <summary>
        /// 销售面积
        /// </summary>
        public double SALES_AREA { get; set; }

        /// <summary>
        /// The old unit and total price sit beside the new ones, so one detail row can show before
        /// and after values for the same house.
        /// </summary>
        public double OLD_UNIT_PRICE { get; set; }
        public double OLD_TOTAL_PRICE { get; set; }
        /// <summary>
        /// 住宅单价
        /// </summary>
        public double UNIT_PRICE { get; set; }
        /// <summary>
        /// 住宅总价
        /// </summary>
        public double TOTAL_PRICE { get; set; }
    }

    /// <summary>
    /// PRICEList returns header rows and PRICE_DETAILList returns detail rows, and both share the
    /// same code and message fields.
    /// </summary>
    public class PRICEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PRICEEntity> resultData { get; set; }
    }

    public class PRICE_DETAILList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<PRICE_DETAILEntity> resultData { get; set; }
    }

    public class PRICEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
