/*
 * Describes a signed house contract and the shapes used to return it. SIGNEntity holds the
 * contract's date, amounts and references to a buyer group through HOUSES_CLIENT_ID and to a
 * discount group through HOUSES_DISCOUNT_ID. SIGNEntity_TZ is a lighter row with price, balcony,
 * room and house-type text but no buyer or discount references. SIGNList bundles one signing, a
 * SUBSCRIPTIONEntity, and lists of buyer and discount rows in one response, while SIGNList_TZ and
 * SIGNQuery return a list of light rows or a single integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    /// <summary>
    /// 签约Entity
    /// <para>HOUSES_SIGN</para>
    /// <para>签约</para>
    /// </summary>
    public class SIGNEntity
    {
        /// <summary>ID</summary>
        public Int32 SIGN_ID { get; set; }
        /// <summary>单元ID</summary>
        public Int32 HOUSES_ID { get; set; }
        /// <summary>付款方式</summary>
        public string PAY_TYPE { get; set; }
        /// <summary>签约日期</summary>
        public string SIGN_DATE { get; set; }
        /// <summary>合同编号</summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>优惠金额</summary>
        public double SIGN_DISCOUNT { get; set; }
        /// <summary>合同款</summary>
        public double SIGN_TOTAL { get; set; }
        /// <summary>购房人ID</summary>
        public Int32 HOUSES_CLIENT_ID { get; set; }
        /// <summary>优惠ID</summary>
        public Int32 HOUSES_DISCOUNT_ID { get; set; }
        /// <summary>备注</summary>
        public string REMARK { get; set; }
        /// <summary>删除标志</summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>操作员ID</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
        /// <summary>K2标志</summary>
        public string K2_FLAG { get; set; }
        /// <summary>K2时间</summary>
        public string K2_TIME { get; set; }
    }

    /// <summary>
    /// Carries TOTAL_PRICE alongside SIGN_TOTAL but no SIGN_DISCOUNT, so the gap between the two is
    /// not stored. A total price of 1,000,000 with a contract sum of 950,000 leaves a 50,000
    /// difference that a reader has to compute.
    /// </summary>
    public class SIGNEntity_TZ
    {
        /// <summary>ID</summary>
        public Int32 SIGN_ID { get; set; }
        /// <summary>单元ID</summary>
        public Int32 HOUSES_ID { get; set; }
        /// <summary>付款方式</summary>
        public string PAY_TYPE { get; set; }
        /// <summary>签约日期</summary>
        public string SIGN_DATE { get; set; }
        /// <summary>合同编号</summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>房屋总价</summary>
        public double TOTAL_PRICE { get; set; }
        /// <summary>合同款</summary>
        public double SIGN_TOTAL { get; set; }
        /// <summary>阳台情况</summary>
        public string BALCONY_NAME { get; set; }
        /// <summary>房间数</summary>
        public string ROOM_NO { get; set; }
        /// <summary>房屋类型</summary>
        public string HOUSES_TYPE { get; set; }
        /// <summary>K2标志</summary>
        public string K2_FLAG { get; set; }
        /// <summary>K2时间</summary>
        public string K2_TIME { get; set; }
    }

    public class SIGNList_TZ
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<SIGNEntity_TZ> resultData { get; set; }
    }

    /// <summary>
    /// Unlike the other envelopes, it has no resultData; the payload is split over SIGN,
    /// SUBSCRIPTION, HOUSES_CLIENTList and HOUSES_DISCOUNTList. Nothing in the type checks that the
    /// client and discount rows carry the HOUSES_CLIENT_ID and HOUSES_DISCOUNT_ID of SIGN.
    /// </summary>
    public class SIGNList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>签约类</summary>
        public SIGNEntity SIGN { get; set; }
        /// <summary>签约认购</summary>
        public SUBSCRIPTIONEntity SUBSCRIPTION { get; set; }
        /// <summary>客户列表</summary>
        public List<HOUSES_CLIENTEntity> HOUSES_CLIENTList { get; set; }
        /// <summary>优惠类表</summary>
        public List<HOUSES_DISCOUNTEntity> HOUSES_DISCOUNTList { get; set; }
    }

    public class SIGNQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
