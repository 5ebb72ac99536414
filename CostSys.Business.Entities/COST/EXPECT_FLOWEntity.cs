/*
 * Holds one expected-payment flow record and the two response envelopes that carry it.
 * EXPECT_FLOWEntity ties an amount in CURR_SUM to a cost object through OBJ_ID and to a funding
 * plan through PRJ_PLAN_ID, and can carry a nested list of plan records in LST_PLAN.
 * EXPECT_FLOWList wraps many such records, while EXPECT_FLOWQuery carries only an integer.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.COST
{
    /// <summary>
    /// 中心期付类别Entity
    /// <para>FEE_EXPECT</para>
    /// <para>中心期付类别</para>
    /// </summary>
    public class EXPECT_FLOWEntity
    {
        /// <summary>流水号</summary>
        public Int32 GLIDE_NO { get; set; }
        /// <summary>手续类别</summary>
        public string IN_FLAG { get; set; }
        /// <summary>金额</summary>
        public double CURR_SUM { get; set; }
        /// <summary>备注</summary>
        public string REMARK { get; set; }
        /// <summary>操作员名称</summary>
        public string OPER_NAME { get; set; }
        /// <summary>成本对象ID</summary>
        public Int32 OBJ_ID { get; set; }
        /// <summary>资金计划ID</summary>
        public Int32 PRJ_PLAN_ID { get; set; }
        /// <summary>资金计划置为归档</summary>
        public List<CostSys.Business.Entities.CONTRACT.PLANEntity2> LST_PLAN{ get; set; }

    }
    /// <summary>
    /// Response envelope whose resultData is a list of EXPECT_FLOWEntity; nothing in the type ties
    /// resultData to resultCode, so either can be set without the other.
    /// </summary>
    public class EXPECT_FLOWList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<EXPECT_FLOWEntity> resultData { get; set; }
    }
    public class EXPECT_FLOWQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
}
