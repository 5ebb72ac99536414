/*
 * Records one change to the areas of a single OBJ_ID and YT_ID pairing, keeping the value before
 * and after for each of the four area kinds. A saleable area change from 80 to 75 is stored as
 * OLD_SALE_AREA 80 and NEW_SALE_AREA 75; the change of minus 5 is not stored. Unlike
 * OBJ_CHANGE_FLOWEntity, it carries no K2_FLAG or K2_TIME. OBJ_YT_CHANGE_FLOWList and
 * OBJ_YT_CHANGE_FLOWQuery return many records or a single integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.COST
{
    /// <summary>
    /// ObjYTChangeEntity
    /// </summary>
    public class OBJ_YT_CHANGE_FLOWEntity
    {
        /// <summary>流水号</summary>
        public Int32 GLIDE_NO { get; set; }
        /// <summary>成本对象</summary>
        public Int32 OBJ_ID { get; set; }
        /// <summary>业态ID</summary>
        public Int32 YT_ID { get; set; }
        /// <summary>原建筑面积</summary>
        public double OLD_BUILDING_AREA { get; set; }
        /// <summary>原占地面积</summary>
        public double OLD_FLOOR_AREA { get; set; }
        /// <summary>原可售面积</summary>
        public double OLD_SALE_AREA { get; set; }
        /// <summary>原权属面积</summary>
        public double OLD_COMPRISING_AREA { get; set; }
        /// <summary>现建筑面积</summary>
        public double NEW_BUILDING_AREA { get; set; }
        /// <summary>现占地面积</summary>
        public double NEW_FLOOR_AREA { get; set; }
        /// <summary>现可售面积</summary>
        public double NEW_SALE_AREA { get; set; }
        /// <summary>现权属面积</summary>
        public double NEW_COMPRISING_AREA { get; set; }
        /// <summary>操作员</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
        /// <summary>操作员名称</summary>
        public string OPER_NAME { get; set; }
    }
    /// <summary>
    /// Envelope for a list of change records. Records for several YT_ID values of one object can
    /// appear together and are told apart only by YT_ID.
    /// </summary>
    public class OBJ_YT_CHANGE_FLOWList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<OBJ_YT_CHANGE_FLOWEntity> resultData { get; set; }
    }
    public class OBJ_YT_CHANGE_FLOWQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
