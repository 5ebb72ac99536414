/*
 * Holds the same object-to-YT_ID pairing as OBJ_YTEntity, with the display names OBJ_NAME and
 * YT_NAME added, so a list can be shown without a second lookup of either id. The envelopes
 * OBJ_YTListFirst2, OBJ_YTList2 and OBJ_YTQuery2 return one record, a list, or an integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.COST
{
    /// <summary>
    /// ObjYTEntity2
    /// </summary>
    public class OBJ_YTEntity2
    {
        /// <summary>ID</summary>
        public Int32 ID { get; set; }
        /// <summary>成本对象ID</summary>
        public Int32 OBJ_ID { get; set; }
        /// <summary>成本对象名称</summary>
        public string OBJ_NAME { get; set; }
        /// <summary>业态ID</summary>
        public Int32 YT_ID { get; set; }
        /// <summary>建筑面积</summary>
        public double BUILDING_AREA { get; set; }
        /// <summary>占地面积</summary>
        public double FLOOR_AREA { get; set; }
        /// <summary>可售面积</summary>
        public double SALE_AREA { get; set; }
        /// <summary>权属面积</summary>
        public double COMPRISING_AREA { get; set; }
        /// <summary>归集方式</summary>
        public string SHARE_TYPE { get; set; }
        /// <summary>操作员</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
        /// <summary>操作员名称</summary>
        public string OPER_NAME { get; set; }
        /// <summary>业态名称</summary>
        public string YT_NAME { get; set; }
    }
    /// <summary>
    /// Envelope for one OBJ_YTEntity2; resultData is null unless assigned.
    /// </summary>
    public class OBJ_YTListFirst2
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public OBJ_YTEntity2 resultData { get; set; }
    }
    /// <summary>
    /// Envelope for a list of OBJ_YTEntity2. OBJ_NAME and YT_NAME travel with each row and are not
    /// checked against OBJ_ID and YT_ID.
    /// </summary>
    public class OBJ_YTList2
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<OBJ_YTEntity2> resultData { get; set; }
    }
    /// <summary>
    /// Envelope returning a single integer; an unset resultData reads as 0.
    /// </summary>
    public class OBJ_YTQuery2
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
