/*
 * Describes the fullest cost object record and its three envelopes. OBJEntity3 holds every field
 * of OBJEntity and adds COST_MANAGE_NAME beside the integer COST_MANAGE, so a caller gets the
 * label together with the code in one record. Company links appear as id-and-name pairs,
 * PRJ_COMPANY_ID with PRJ_COMPANY_NAME and PAY_COMPANY_ID with PAY_COMPANY_NAME, while COMPANY_ID
 * has no name here. Areas are doubles and times are strings, so OPER_TIME and K2_TIME keep
 * whatever text format their source gives. OBJListFirst3, OBJList3 and OBJQuery3 return one
 * record, a list, or an integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.COST
{
    /// <summary>
    /// 成本对象类别Entity
    /// <para>OBJ</para>
    /// <para>成本对象类别</para>
    /// </summary>
    public class OBJEntity3
    {
        /// <summary>成本对象ID（必须唯一）</summary>
        public Int32 OBJ_ID { get; set; }
        /// <summary>成本对象名称</summary>
        public string OBJ_NAME { get; set; }
        /// <summary>成本对象父ID</summary>
        public Int32 PAR_ID { get; set; }
        /// <summary>施控主体ID</summary>
        public Int32 COMPANY_ID { get; set; }
        /// <summary>建筑面积</summary>
        public double BUILDING_AREA { get; set; }
        /// <summary>占地面积</summary>
        public double FLOOR_AREA { get; set; }
        /// <summary>可售面积</summary>
        public double SALE_AREA { get; set; }
        /// <summary>权属面积</summary>
        public double COMPRISING_AREA { get; set; }
        /// <summary>操作员</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
        /// <summary>成本对象编码</summary>
        public string OBJ_DISPLAY_ID { get; set; }
        /// <summary>操作员名称</summary>
        public string OPER_NAME { get; set; }
        /// <summary>K2标志</summary>
        public string K2_FLAG { get; set; }
        /// <summary>K2时间</summary>
        public string K2_TIME { get; set; }
        /// <summary>成本管理</summary>
        public Int32 COST_MANAGE { get; set; }
        /// <summary>启用SAP计划</summary>
        public string ENABLE_PLAN { get; set; }
        /// <summary>成本管理-名称</summary>
        public string COST_MANAGE_NAME { get; set; }
        /// <summary>承租方</summary>
        public Int32 PRJ_COMPANY_ID { get; set; }
        /// <summary>承租方-名称</summary>
        public string PRJ_COMPANY_NAME { get; set; }
        /// <summary>成本管理接口使用承租方账套</summary>
        public string PRJ_SOB { get; set; }
        /// <summary>成本对象类别</summary>
        public string OBJ_TYPE { get; set; }
        /// <summary>付款主体</summary>
        public Int32 PAY_COMPANY_ID { get; set; }
        /// <summary>付款主体-名称</summary>
        public string PAY_COMPANY_NAME { get; set; }
        /// <summary>排序</summary>
        public string OBJ_SORT { get; set; }
        /// <summary>状态</summary>
        public string OBJ_STATUS { get; set; }
        /// <summary>是否新项目</summary>
        public string OBJ_ISNEW { get; set; }
        /// <summary>是否参与算法</summary>
        public string CALCULATION { get; set; }
        /// <summary>进料系统业态</summary>
        public string JL_UNIT { get; set; }
        /// <summary>往来单位结算</summary>
        public string NCC_PAY { get; set; }
    }
    /// <summary>
    /// Envelope for one OBJEntity3 in resultData, which is null unless assigned, so reading its
    /// fields needs a null check.
    /// </summary>
    public class OBJListFirst3
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public OBJEntity3 resultData { get; set; }
    }
    /// <summary>
    /// Envelope for a list of OBJEntity3. An unset resultData is null, which differs from an empty
    /// list.
    /// </summary>
    public class OBJList3
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<OBJEntity3> resultData { get; set; }
    }
    /// <summary>
    /// Envelope returning a single integer; because int defaults to 0, an unset resultData reads as
    /// 0.
    /// </summary>
    public class OBJQuery3
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
