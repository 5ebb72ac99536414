/*
 * Describes a funds transfer between two cost objects as a header with nested detail rows, plus
 * the response envelopes that return them. FEE_TRANSFEREntity names the receiving side through the
 * IN_OBJ_ fields and the giving side through the OUT_OBJ_ fields, each as an id, a display code
 * and a name, and keeps its detail rows in DETAIL_LIST. Each FEE_TRANSFER_DETAILEntity points back
 * to its header through TRANSFER_ID and carries its own TRANSFER_FEE against a MID_ACCOUNT_ID and
 * a YT_ID. FEE_TRANSFERMID is a flatter account-level row with its own envelope, and
 * FEE_TRANSFERQuery returns only an integer. GLIDE_NO is a string here, not an Int32.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.COST
{
    /// <summary>
    /// 资金划转Entity
    /// <para>FEE_TRANSFER</para>
    /// <para>资金划转</para>
    /// </summary>
    public class FEE_TRANSFEREntity
    {
        /// <summary> 流水号</summary>
        public string GLIDE_NO { get; set; }
        /// <summary>资金划转ID</summary>
        public Int32 TRANSFER_ID { get; set; }
        /// <summary>资金划转编号</summary>
        public string TRANSFER_DISPLAY_ID { get; set; }
        /// <summary>删除标志</summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>公司ID</summary>
        public Int32 COMPANY_ID { get; set; }
        /// <summary>划入成本对象ID</summary>
        public Int32 IN_OBJ_ID { get; set; }
        /// <summary>划出成本对象ID</summary>
        public Int32 OUT_OBJ_ID { get; set; }
        /// <summary>说明</summary>
        public string DESCRIPTION { get; set; }
        /// <summary>操作员ID</summary>
        public Int32 OPER_ID { get; set; }
        /// <summary>操作员姓名</summary>
        public string OPER_NAME { get; set; }
        /// <summary>操作时间</summary>
        public string OPER_TIME { get; set; }
        /// <summary>操作员登录名</summary>
        public string LOGIN_NAME { get; set; }
        /// <summary>K2标志</summary>
        public string K2_FLAG { get; set; }
        /// <summary>K2时间</summary>
        public string K2_TIME { get; set; }
        /// <summary>划入成本对象编号</summary>
        public string IN_OBJ_DISPLAY_ID { get; set; }
        /// <summary>划出成本对象编号</summary>
        public string OUT_OBJ_DISPLAY_ID { get; set; }
        /// <summary>划入成本对象名称</summary>
        public string IN_OBJ_DISPLAY_NAME { get; set; }
        /// <summary>划出成本对象名称</summary>
        public string OUT_OBJ_DISPLAY_NAME { get; set; }
        /// <summary>划款金额</summary>
        public double TRANSFER_FEE { get; set; }
        /// <summary>合同ID</summary>
        public string CONTRACT_ID { get; set; }
        /// <summary>来源标志</summary>
        public string SOURCE_FLAG { get; set; }
        /// <summary>划款明细</summary>
        public List<FEE_TRANSFER_DETAILEntity> DETAIL_LIST { get; set; }
    }
    /// <summary>
    /// Detail row of a transfer. TRANSFER_ID holds the owning header's TRANSFER_ID, but the type
    /// does not enforce this link, so code that builds DETAIL_LIST has to keep the two in step. ID
    /// is a string while TRANSFER_DETAIL_ID is an Int32, so the two identifiers are not
    /// interchangeable.
    /// </summary>
    public class FEE_TRANSFER_DETAILEntity
    {
        /// <summary>ID</summary>
        public string ID { get; set; }

        /// <summary>流水标志</summary>
        public Int32 TRANSFER_DETAIL_ID { get; set; }
        /// <summary>资金划转ID</summary>
        public Int32 TRANSFER_ID { get; set; }
        /// <summary>删除标志</summary>
        public string DELETE_FLAG { get; set; }
        /// <summary>中间科目ID</summary>
        public Int32 MID_ACCOUNT_ID { get; set; }
        /// <summary>预提金额ID</summary>
        public Int32 YT_ID { get; set; }
        /// <summary>划款金额</summary>
        public Double TRANSFER_FEE { get; set; }

    }
    /// <summary>
    /// Envelope for a list of transfer headers. Each header may carry its own DETAIL_LIST, so one
    /// response can nest headers and details two levels deep.
    /// </summary>
    public class FEE_TRANSFERList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<FEE_TRANSFEREntity> resultData { get; set; }
    }
    /// <summary>
    /// Envelope for detail rows returned on their own, without the header that owns them; grouping
    /// by TRANSFER_ID reattaches them to their headers.
    /// </summary>
    public class FEE_TRANSFER_DETAILList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<FEE_TRANSFER_DETAILEntity> resultData { get; set; }
    }
    /// <summary>
    /// Envelope whose resultData is a list of FEE_TRANSFERMID rows rather than transfer headers or
    /// details.
    /// </summary>
    public class FEE_TRANSFERMIDLList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<FEE_TRANSFERMID> resultData { get; set; }
    }
    /// <summary>
    /// Envelope whose resultData is a single integer rather than records; the type gives that
    /// integer no fixed meaning.
    /// </summary>
    public class FEE_TRANSFERQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// 科目的根节点数据
    /// </summary>
    public class FEE_TRANSFERMID
    {
        /// <summary>流水标志</summary>
        public Int32 TRANSFER_DETAIL_ID { get; set; }
        /// <summary>资金划转ID</summary>
        public Int32 TRANSFER_ID { get; set; }
        /// <summary>转成本科目</summary>
        public string ZJKM { get; set; }
        /// <summary>转成本科目ID</summary>
        public string ZJKM_ID { get; set; }
        /// <summary>转成本科目全称</summary>
        public string ZJKM_ALL { get; set; }
        /// <summary>父级科目ID</summary>
        public string ACCOUNT_P_ID { get; set; }
        /// <summary>父级科目NAME</summary>
        public string ACCOUNT_P_NAME { get; set; }
        /// <summary>科目ID</summary>
        public string ACCOUNT_ID { get; set; }
        /// <summary>科目名称</summary>
        public string ACCOUNT_NAME { get; set; }
        /// <summary>剩余计划金额</summary>
        public Double JZJE { get; set; }
        /// <summary>科目编码</summary>
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>无合同预提标志</summary>
        public string NO_CONTRACT_FLAG { get; set; }
        /// <summary>合同编号</summary>
        public string CONTRACT_DISPLAY_ID { get; set; }
        /// <summary>合同名称</summary>
        public string CONTRACT_NAME { get; set; }
        /// <summary>当期计划金额</summary>
        public double CURR_PLAN_SUM { get; set; }

    }
}
