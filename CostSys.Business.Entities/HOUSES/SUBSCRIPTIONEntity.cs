/*
 * Describes a house subscription, the buyer and discount rows attached to it, and the shapes used
 * to return them. SUBSCRIPTIONEntity parallels SIGNEntity field for field, with SUBSCRIPTION_NO in
 * place of the contract number, and points to buyer rows through HOUSES_CLIENT_ID and to discount
 * rows through HOUSES_DISCOUNT_ID. HOUSES_CLIENTEntity and HOUSES_DISCOUNTEntity carry those same
 * ids next to their own ID, so several rows can sit under one subscription or signing.
 * SUBSCRIPTIONList bundles all three kinds in one response, and SUBCRIPTIONList_TZ and
 * SUBSCRIPTIONQuery return light rows or a single integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    /// <summary>
    /// 购房认购Entity
    /// <para>HOUSES_SUBSCRIPTION</para>
    /// <para>购房认购</para>
    /// </summary>
    public class SUBSCRIPTIONEntity
    {
        /// <summary>ID</summary>
        public Int32 SUBSCRIPTION_ID { get; set; }
        /// <summary>单元ID</summary>
        public Int32 HOUSES_ID { get; set; }
        /// <summary>付款方式</summary>
        public string PAY_TYPE { get; set; }
        /// <summary>认购日期</summary>
        public string SUBSCRIPTION_DATE { get; set; }
        /// <summary>认购书编号</summary>
        public string SUBSCRIPTION_NO { get; set; }
        /// <summary>优惠金额</summary>
        public double SUBSCRIPTION_DISCOUNT { get; set; }
        /// <summary>合同款</summary>
        public double SUBSCRIPTION_TOTAL { get; set; }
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
    /// Same light shape as SIGNEntity_TZ, keyed by SUBSCRIPTION_ID and SUBSCRIPTION_NO instead of
    /// SIGN_ID and CONTRACT_DISPLAY_ID. The class name is spelled SUBCRIPTION, and code must use
    /// that spelling to reach it.
    /// </summary>
    public class SUBCRIPTIONEntity_TZ
    {
        /// <summary>ID</summary>
        public Int32 SUBSCRIPTION_ID { get; set; }
        /// <summary>单元ID</summary>
        public Int32 HOUSES_ID { get; set; }
        /// <summary>付款方式</summary>
        public string PAY_TYPE { get; set; }
        /// <summary>认购日期</summary>
        public string SUBSCRIPTION_DATE { get; set; }
        /// <summary>认购书编号</summary>
        public string SUBSCRIPTION_NO { get; set; }
        /// <summary>房屋总价</summary>
        public double TOTAL_PRICE { get; set; }
        /// <summary>合同款</summary>
        public double SUBSCRIPTION_TOTAL { get; set; }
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
    /// <summary>
    /// Envelope for a list of SUBCRIPTIONEntity_TZ rows.
    /// </summary>
    public class SUBCRIPTIONList_TZ
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<SUBCRIPTIONEntity_TZ> resultData { get; set; }
    }
    /// <summary>
    /// One buyer row. ID identifies the row, while HOUSES_CLIENT_ID is the value a signing or
    /// subscription stores, so rows with ID 1 and ID 2 that both hold HOUSES_CLIENT_ID 7 both
    /// belong to the record whose HOUSES_CLIENT_ID is 7. TYPE is free text, so its values are not
    /// fixed by this type.
    /// </summary>
    public class HOUSES_CLIENTEntity
    {
        /// <summary>ID</summary>
        public Int32 ID { get; set; }
        /// <summary>购房客户ID</summary>
        public Int32 HOUSES_CLIENT_ID { get; set; }
        /// <summary>类型</summary>
        public string TYPE { get; set; }
        /// <summary>姓名</summary>
        public string NAME { get; set; }
        /// <summary>身份证号</summary>
        public string CIDNO { get; set; }
        /// <summary>手机号</summary>
        public string PHONE { get; set; }
        /// <summary>删除标志</summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>操作员ID</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
    }
    /// <summary>
    /// One discount row, grouped the same way under HOUSES_DISCOUNT_ID. DISCOUNT_ORDER is a plain
    /// integer, so list order and this value can disagree; sort by it when order matters.
    /// DISCOUNT_FEE is a double, and nothing here adds the rows into SIGN_DISCOUNT or
    /// SUBSCRIPTION_DISCOUNT.
    /// </summary>
    public class HOUSES_DISCOUNTEntity
    {
        /// <summary>ID</summary>
        public Int32 ID { get; set; }
        /// <summary>顾问优惠ID</summary>
        public Int32 HOUSES_DISCOUNT_ID { get; set; }
        /// <summary>类型</summary>
        public string TYPE { get; set; }
        /// <summary>优惠项目</summary>
        public string DISCOUNT_ITEM { get; set; }
        /// <summary>优惠形式</summary>
        public string DISCOUNT_TYPE { get; set; }
        /// <summary>优惠费用</summary>
        public double DISCOUNT_FEE { get; set; }
        /// <summary>备注</summary>
        public string REMARK { get; set; }
        /// <summary>顾问优惠顺序</summary>
        public Int32 DISCOUNT_ORDER { get; set; }
        /// <summary>删除标志</summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>操作员ID</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
    }


    /// <summary>
    /// Like SIGNList without SIGN: one subscription with its buyer and discount lists, and no
    /// resultData.
    /// </summary>
    public class SUBSCRIPTIONList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>认购类</summary>
        public SUBSCRIPTIONEntity SUBSCRIPTION { get; set; }
        /// <summary>客户列表</summary>
        public List<HOUSES_CLIENTEntity> HOUSES_CLIENTList { get; set; }
        /// <summary>优惠类表</summary>
        public List<HOUSES_DISCOUNTEntity> HOUSES_DISCOUNTList { get; set; }
    }

    public class SUBSCRIPTIONQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
