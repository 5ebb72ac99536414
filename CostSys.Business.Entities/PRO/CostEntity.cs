/*
 * Plain data classes for cost targets, cost plans, contract plans, cost controls and their change
 * records; they hold values and have no methods or constructors. Most record classes come with two
 * envelopes that share resultCode and resultMsg: a List form whose resultData is a List of that
 * record, and a Query form whose resultData is a single int. Because nothing initialises the
 * properties, strings and lists stay null and numbers stay 0 until a caller or a deserializer sets
 * them. Some records nest child lists, such as plan changes holding detail rows and detail rows
 * holding YT_ACCOUNTEntity items, so one object can carry a whole tree.
 */
using System.Collections.Generic;
using CostSys.Business.Entities.BAS;
namespace CostSys.Business.Entities.PRO
{
    /// <summary>
    /// Envelope with a status code, a message and one int, and no record list. It has the same
    /// three-property shape as every Query class below, so code that reads resultCode and resultMsg
    /// can treat them all alike.
    /// </summary>
    public class COST_BIDQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One row of a contract plan. Its ids are non-nullable ints, so an id missing from the source
    /// reads 0 rather than null, and a 0 id cannot be told apart from an unset one.
    /// </summary>
    public class COST_CONTRACT_PLANEntity
    {
        public int P_PLAN_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int PLAN_DETAIL_ID { get; set; }
        /// <summary>
        /// Kept as free text; no value set is enforced here, so comparisons must match whatever
        /// strings the data source writes.
        /// </summary>
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        /// <summary>
        /// The time is a string and is never parsed in this class, so any format passes through
        /// unchanged and sorting it sorts text, not dates.
        /// </summary>
        public string OPER_TIME { get; set; }
        public int PAR_ID { get; set; }
        public int PLAN_ID { get; set; }
        public string PLAN_NAME { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        /// <summary>
        /// The three amounts are stored values only; nothing in this class computes one from
        /// another, so keeping them consistent is up to whoever fills the row.
        /// </summary>
        public double COST_SUM { get; set; }
        /// <summary>
        /// Spelled EXCEPT_SUM here, while COST_PLANEntity uses EXPECT_SUM; serializers that match
        /// by property name treat the two as different keys.
        /// </summary>
        public double EXCEPT_SUM { get; set; }
        public double PLAN_FEE { get; set; }
        public string TYPE { get; set; }
    }
    /// <summary>
    /// When resultData is not assigned it stays null, not an empty list, so readers should check it
    /// before iterating; the same holds for every List envelope in this file.
    /// </summary>
    public class COST_CONTRACT_PLANList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_CONTRACT_PLANEntity> resultData { get; set; }
    }
    /// <summary>
    /// resultData is a non-nullable int, so a response that omits it reads 0 and cannot be told
    /// apart from one that sends 0; the same holds for every Query envelope here.
    /// </summary>
    public class COST_CONTRACT_PLANQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Carries the plan-detail fields of COST_CONTRACT_PLANEntity but types PAR_ID and
    /// PLAN_DETAIL_ID as strings, so copying values between the two classes needs an explicit
    /// conversion in each direction. It adds COST_DFS, COST_YFS and CONTRACT_TYPE.
    /// </summary>
    public  class HYGHWHEntity { 
        /// <summary>
        /// A string here, so a parent id of 12 arrives as "12" and must be parsed before comparing
        /// with the int PAR_ID of other plan rows.
        /// </summary>
        public string PAR_ID { get; set; }
        public string PLAN_DETAIL_ID { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        public double COST_SUM { get; set; }
        public double EXCEPT_SUM { get; set; }
        public double COST_DFS { get; set; }
        public double COST_YFS { get; set; }
        public double PLAN_FEE { get; set; }
        public string TYPE { get; set; }
        public string CONTRACT_TYPE { get; set; }
        /// <summary>
        /// A nested list of YT_ACCOUNTEntity items; it is null unless assigned, so a row with no
        /// items may carry either null or an empty list.
        /// </summary>
        public List<YT_ACCOUNTEntity> FTLst { get; set; }
    }
    /// <summary>
    /// Repeats every scalar property of HYGHWHEntity, without FTLst, instead of inheriting from it,
    /// so a property added to one class is not added to the other. Its extra doubles default to 0
    /// when the source leaves them out.
    /// </summary>
    public  class HYGHWH_DTCBEntity {
        public string PAR_ID { get; set; }
        public string PLAN_DETAIL_ID { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        public double COST_SUM { get; set; }
        public double EXCEPT_SUM { get; set; }
        public double COST_DFS { get; set; }
        public double COST_YFS { get; set; }
        public double PLAN_FEE { get; set; }
        public string TYPE { get; set; }
        public string CONTRACT_TYPE { get; set; }
        /// <summary>
        /// DTCB and the four sums after it are plain stored doubles; the class does not derive any
        /// of them from the plan amounts above.
        /// </summary>
        public double DTCB { get; set; }
        public double HT_SUM { get; set; }
        public double WHT_SUM { get; set; }
        public double SJBGQZ_SUM { get; set; }
        public double HTJS_SUM { get; set; }
    }
    /// <summary>
    /// Wraps a list of HYGHWHEntity rows, each of which may carry its own nested FTLst.
    /// </summary>
    public class HYGHWHList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<HYGHWHEntity> resultData { get; set; }
    }
    /// <summary>
    /// Has no matching Query envelope in this file; only the List form exists for
    /// HYGHWH_DTCBEntity.
    /// </summary>
    public class HYGHWH_DTCBList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<HYGHWH_DTCBEntity> resultData { get; set; }
    }
    /// <summary>
    /// Same shape as the other Query envelopes; its int result carries no record data.
    /// </summary>
    public class HYGHWHQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Ties an OBJ_ID and ACCOUNT_ID to a CONTROL_ID with flag and type strings, plus approval and
    /// operator fields that COST_CONTROLEntity2 does not have.
    /// </summary>
    public class COST_CONTROLEntity
    {
        /// <summary>
        /// A non-nullable int, so a new row built in code has ID 0 until a value is assigned.
        /// </summary>
        public int ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        /// <summary>
        /// The approval flag and time are strings; nothing here checks their values or parses the
        /// time.
        /// </summary>
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        public int CONTROL_ID { get; set; }
        /// <summary>
        /// CONTROL_FLAG and CONTROL_TYPE are free strings with no values enforced by this class.
        /// </summary>
        public string CONTROL_FLAG { get; set; }
        public string CONTROL_TYPE { get; set; }
    }
    /// <summary>
    /// Wraps COST_CONTROLEntity rows; COST_CONTROLList2 wraps the account-joined variant instead.
    /// </summary>
    public class COST_CONTROLList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_CONTROLEntity> resultData { get; set; }
    }
    public class COST_CONTROLQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Header of a plan change with old and new fee totals and a DETAILLst of detail rows. Both
    /// this class and COST_C_PLAN_CHANGE_DETAILEntity declare an int CHANGE_ID.
    /// </summary>
    public class COST_C_PLAN_CHANGEEntity
    {
        /// <summary>
        /// CHANGE_ID is the int key, while CHANGE_DISPLAY_ID is a separate string; neither is
        /// produced from the other here.
        /// </summary>
        public int CHANGE_ID { get; set; }
        public string CHANGE_DISPLAY_ID { get; set; }
        public int OBJ_ID { get; set; }
        /// <summary>
        /// A string here, while COST_CONTRACT_PLANEntity declares P_PLAN_ID as int, so matching the
        /// two needs a conversion.
        /// </summary>
        public string P_PLAN_ID { get; set; }
        /// <summary>
        /// A free string; no version ordering or format is enforced.
        /// </summary>
        public string PLAN_VERSION { get; set; }
        /// <summary>
        /// Both fees are stored as given; the header does not sum them from DETAILLst, so the
        /// totals and the detail rows can disagree unless the producer keeps them aligned.
        /// </summary>
        public double OLD_PLAN_FEE { get; set; }
        public double NEW_PLAN_FEE { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string CHANGE_REASON { get; set; }
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// Null unless assigned; a header read from a flat query may arrive with no detail list at
        /// all.
        /// </summary>
        public List<COST_C_PLAN_CHANGE_DETAILEntity> DETAILLst { get; set; }
    }
    /// <summary>
    /// Wraps change headers, each of which may carry its own DETAILLst.
    /// </summary>
    public class COST_C_PLAN_CHANGEList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_C_PLAN_CHANGEEntity> resultData { get; set; }
    }
    public class COST_C_PLAN_CHANGEQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One detail line of a plan change. It keeps old and new fees per line, plus COST_ACTIVE and
    /// COST_CHANGE_FEE as stored values that are never computed in this class.
    /// </summary>
    public class COST_C_PLAN_CHANGE_DETAILEntity
    {
        public int CHANGE_DETAIL_ID { get; set; }
        public int CHANGE_ID { get; set; }
        public int PLAN_DETAIL_ID { get; set; }
        /// <summary>
        /// An int here, unlike the string PAR_ID of HYGHWHEntity, although both sit beside the same
        /// display id and name fields.
        /// </summary>
        public int PAR_ID { get; set; }
        public string PLAN_DETAIL_DISPLAY_ID { get; set; }
        public string PLAN_DETAIL_NAME { get; set; }
        public double COST_SUM { get; set; }
        public double EXCEPT_SUM { get; set; }
        /// <summary>
        /// Per-line old and new fees; summing them across lines is left to callers, since no code
        /// here adds them up.
        /// </summary>
        public double OLD_PLAN_FEE { get; set; }
        public double NEW_PLAN_FEE { get; set; }
        public double COST_ACTIVE { get; set; }
        public double COST_CHANGE_FEE { get; set; }
        /// <summary>
        /// Named PLAN_TYPE here, while the contract-plan classes call the matching string TYPE, so
        /// mapping between them has to rename it.
        /// </summary>
        public string PLAN_TYPE { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_NAME { get; set; }
        public string OPER_TIME { get; set; }
        public string DELETE_FLAG { get; set; }
        /// <summary>
        /// A string here, while the header COST_C_PLAN_CHANGEEntity declares OBJ_ID as int, so
        /// copying from header to detail needs a conversion.
        /// </summary>
        public string OBJ_ID { get; set; }
        /// <summary>
        /// A nested list of YT_ACCOUNTEntity items; null unless assigned.
        /// </summary>
        public List<YT_ACCOUNTEntity> FT_LST { get; set; }
    }
    /// <summary>
    /// Wraps change detail rows; each row's own FT_LST may be null.
    /// </summary>
    public class COST_C_PLAN_CHANGE_DETAILList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_C_PLAN_CHANGE_DETAILEntity> resultData { get; set; }
    }
    public class COST_C_PLAN_CHANGE_DETAILQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A cost plan row keyed by GLIDE_NO and tied to a target, an account and a plan. All five sums
    /// are stored values; none is derived here.
    /// </summary>
    public class COST_PLANEntity
    {
        /// <summary>
        /// Non-nullable int key, so an unsaved row reads 0.
        /// </summary>
        public int GLIDE_NO { get; set; }
        public int OBJ_ID { get; set; }
        public int TARGET_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public int PLAN_ID { get; set; }
        public double PLAN_SUM { get; set; }
        /// <summary>
        /// Spelled EXPECT_SUM here, unlike the EXCEPT_SUM of the contract-plan and target-detail
        /// classes; name-matching serializers will not map one onto the other.
        /// </summary>
        public double EXPECT_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// USE_SUM and ACTIVE_SUM are plain stored doubles with no computation in this class.
        /// </summary>
        public double USE_SUM { get; set; }
        public double ACTIVE_SUM { get; set; }
        /// <summary>
        /// A single int id, whereas other classes here hold whole lists of YT_ACCOUNTEntity items.
        /// </summary>
        public int YT_ID { get; set; }
    }
    public class COST_PLANList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_PLANEntity> resultData { get; set; }
    }
    public class COST_PLANQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One flow line of a plan change, with the old plan sum and the change amount kept as separate
    /// doubles and no resulting sum stored.
    /// </summary>
    public class COST_PLAN_CHANGE_FLOWEntity
    {
        public int GLIDE_NO { get; set; }
        /// <summary>
        /// An int reference; this class does not say which record it points at beyond its name.
        /// </summary>
        public int HORT_GLIDE_NO { get; set; }
        public int PRJ_PLAN_ID { get; set; }
        public double OLD_PLAN_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
    }
    /// <summary>
    /// Wraps plan-change flow lines.
    /// </summary>
    public class COST_PLAN_CHANGE_FLOWList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_PLAN_CHANGE_FLOWEntity> resultData { get; set; }
    }
    public class COST_PLAN_CHANGE_FLOWQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A plan-change header for one account, carrying the change amount, an int change number with
    /// a separate string display number, and a PROCESSID string.
    /// </summary>
    public class COST_PLAN_CHANGE_HORTEntity
    { 
        public int GLIDE_NO { get; set; }
        public int OBJ_ID { get; set; }
        public int TARGET_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        public double CHANGE_SUM { get; set; }
        /// <summary>
        /// The int number and the string display number are independent properties; neither is
        /// formatted from the other here.
        /// </summary>
        public int CHANGE_GLIDE_NO { get; set; }
        public string CHANGE_GLIDE_DISPLAY_NO { get; set; }
        /// <summary>
        /// A free string; nothing here parses or checks it.
        /// </summary>
        public string PROCESSID { get; set; }
    }
    /// <summary>
    /// Wraps plan-change headers.
    /// </summary>
    public class COST_PLAN_CHANGE_HORTList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_PLAN_CHANGE_HORTEntity> resultData { get; set; }
    }
    public class COST_PLAN_CHANGE_HORTQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Header of a cost target with the same eight scalar properties as TARGETEntity but without
    /// its nested detail list.
    /// </summary>
    public class COST_TARGETEntity
    {
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        /// <summary>
        /// A free string; the only description of the version type in this file is on
        /// COST_TARGETEntity4.
        /// </summary>
        public string VERSION_TYPE { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
    }
    /// <summary>
    /// Wraps target headers that carry no detail rows.
    /// </summary>
    public class COST_TARGETList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGETEntity> resultData { get; set; }
    }
    public class COST_TARGETQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One flow line of a target change: old cost sum, change amount and EXPECT_SUM for one
    /// account. COST_TARGET_CHANGE_FLOWEntity2 drops EXPECT_SUM and adds approval, operator and
    /// account-name fields.
    /// </summary>
    public class COST_TARGET_CHANGE_FLOWEntity
    {
        public int GLIDE_NO { get; set; }
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public int HORT_GLIDE_NO { get; set; }
        public double OLD_COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        /// <summary>
        /// Spelled EXPECT_SUM, matching COST_PLANEntity rather than COST_TARGET_DETAILEntity.
        /// </summary>
        public double EXPECT_SUM { get; set; }
    }
    /// <summary>
    /// Wraps target-change flow lines.
    /// </summary>
    public class COST_TARGET_CHANGE_FLOWList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_CHANGE_FLOWEntity> resultData { get; set; }
    }
    public class COST_TARGET_CHANGE_FLOWQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A target-change header. Unlike COST_PLAN_CHANGE_HORTEntity it has no ACCOUNT_ID, no change
    /// amount and no int change number, only the display number.
    /// </summary>
    public class COST_TARGET_CHANGE_HORTEntity
    {
        public int GLIDE_NO { get; set; }
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// The only change-number property in this class; it is a string.
        /// </summary>
        public string CHANGE_GLIDE_DISPLAY_NO { get; set; }
    }
    public class COST_TARGET_CHANGE_HORTList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_CHANGE_HORTEntity> resultData { get; set; }
    }
    public class COST_TARGET_CHANGE_HORTQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One account line of a target, with its cost sum and change amount stored side by side.
    /// </summary>
    public class COST_TARGET_DETAILEntity
    {
        public int ID { get; set; }
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public double COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        /// <summary>
        /// Spelled EXCEPT_SUM here, while COST_TARGET_DETAILEntity2 uses EXPECT_SUM, so the two
        /// detail classes do not map by name on this property.
        /// </summary>
        public double EXCEPT_SUM { get; set; }
        public string REMARK { get; set; }
    }
    public class COST_TARGET_DETAILList
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_DETAILEntity> resultData { get; set; }
    }
    public class COST_TARGET_DETAILQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// An account row with its name, display id and parent id, used where account text is needed
    /// alongside the ids.
    /// </summary>
    public class COST_ACCOUNTEntity2 {
        public int ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }

        /// <summary>
        /// 成本科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// A non-nullable int, so a parent missing from the source reads 0 rather than null.
        /// </summary>
        public int ACCOUNT_PAR_ID { get; set; }
    }
    /// <summary>
    /// Wraps account rows; no other list type in this file wraps COST_ACCOUNTEntity2.
    /// </summary>
    public class COST_ACCOUNTList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_ACCOUNTEntity2> resultData { get; set; }
    }
    public class COST_ACCOUNTQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Joins a control setting to account details. Compared with COST_CONTROLEntity it drops the
    /// approval and operator fields and adds the account name, display id and parent id.
    /// </summary>
    public class  COST_CONTROLEntity2 {
        public int ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }

        /// <summary>
        /// 成本科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public int ACCOUNT_PAR_ID { get; set; }
        /// <summary>
        /// The control fields match those of COST_CONTROLEntity by name and type, so values copy
        /// across without conversion.
        /// </summary>
        public int CONTROL_ID { get; set; }
        public string CONTROL_FLAG { get; set; }
        public string CONTROL_TYPE { get; set; }
    }
    /// <summary>
    /// Wraps the account-joined control rows.
    /// </summary>
    public class COST_CONTROLList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_CONTROLEntity2> resultData { get; set; }
    }
    public class COST_CONTROLQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A target detail line joined with account details and plan-side amounts, so one row can show
    /// a whole account line without a second lookup.
    /// </summary>
    public class COST_TARGET_DETAILEntity2
    {
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        /// <summary>
        /// 成本科目名称
        /// </summary>
        public string ACCOUNT_NAME { get; set; }
        public int ACCOUNT_PAR_ID { get; set; }
        public int ID { get; set; }
        public int OBJ_ID { get; set; }
        public double COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        public string REMARK { get; set; }
        public int TARGET_ID { get; set; }
        /// <summary>
        /// Both areas are strings, not numbers, so any arithmetic on them needs parsing first, and
        /// a blank or non-numeric value will make parsing fail.
        /// </summary>
        public string BULIDING_AREA { get; set; }
        public string SALE_AREA { get; set; }
        /// <summary>
        /// The only approval field on this detail class; it is a string.
        /// </summary>
        public string K2_FLAG { get; set; }
        /// <summary>
        /// USE_SUM, ACTIVE_SUM and EXPECT_SUM are stored values with no computation here.
        /// </summary>
        public double USE_SUM { get; set; }
        public double ACTIVE_SUM { get; set; }
        public double EXPECT_SUM { get; set; }
      
    }
    /// <summary>
    /// Wraps the account-joined target detail rows.
    /// </summary>
    public class COST_TARGET_DETAILList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_DETAILEntity2> resultData { get; set; }
    }
    public class COST_TARGET_DETAILQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A target header that nests its detail rows in list, and each detail can nest
    /// YT_ACCOUNTEntity items, so one object can carry target, details and items together.
    /// </summary>
    public class TARGETEntity
    {
        public int TARGET_ID { get; set; }
        
        public int OBJ_ID { get; set; }
        public string VERSION_TYPE { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        /// <summary>
        /// Null unless assigned; a header with no details may carry either null or an empty list.
        /// </summary>
        public System.Collections.Generic.List<TARGET_DETAIL> list { get; set; } 
    }
    /// <summary>
    /// A target detail line keyed by account display id rather than by ACCOUNT_ID, which this class
    /// lacks, so matching it to account rows goes through the display string.
    /// </summary>
    public class TARGET_DETAIL
    {
        public int ID { get; set; }
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }

        public string ACCOUNT_DISPLAY_ID { get; set; }
        public double COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        public string REMARK { get; set; }
        /// <summary>
        /// A free string; no values are enforced here.
        /// </summary>
        public string PLAN_FLAG { get; set; }
        /// <summary>
        /// Null unless assigned; holds the YT_ACCOUNTEntity items of this one detail line.
        /// </summary>
        public System.Collections.Generic.List<YT_ACCOUNTEntity> YT_ACCOUNTLst { get; set; }
    }

    /// <summary>
    /// A Query envelope for targets; no TARGETList class is declared in this file.
    /// </summary>
    public class TARGETQuery
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// A bare four-field line with account display id, name, cost sum and remark, and no ids at
    /// all.
    /// </summary>
    public class TARGETEntity2
    {
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public double COST_SUM { get; set; }
        public string REMARK { get; set; }
    }

    /// <summary>
    /// Wraps TARGETEntity2 lines and has no Query counterpart in this file.
    /// </summary>
    public  class TARGETList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<TARGETEntity2> resultData { get; set; }
    }
    /// <summary>
    /// A target-change flow line with approval and operator fields plus account name. The operator
    /// name is held in LOGIN_NAME instead of the OPER_NAME used elsewhere.
    /// </summary>
    public class COST_TARGET_CHANGE_FLOWEntity2
    {
        public int GLIDE_NO { get; set; }
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public int HORT_GLIDE_NO { get; set; }
        public double OLD_COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        /// <summary>
        /// Named LOGIN_NAME, so code that copies OPER_NAME from other classes has to map it by
        /// hand.
        /// </summary>
        public string LOGIN_NAME { get; set; }
        public string ACCOUNT_NAME { get; set; }
     
    }
    /// <summary>
    /// Wraps the extended target-change flow lines.
    /// </summary>
    public class COST_TARGET_CHANGE_FLOWList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_CHANGE_FLOWEntity2> resultData { get; set; }
    }
    public class COST_TARGET_CHANGE_FLOWQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One account under a target with its parent id and, side by side, the target cost sum and the
    /// plan sum.
    /// </summary>
    public class COST_TARGETEntity2
    {
        public int TARGET_ID { get; set; }
        public int OBJ_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public int ACCOUNT_PAR_ID { get; set; }
        public double COST_SUM { get; set; }
        /// <summary>
        /// Stored as given; no difference between the two sums is computed here.
        /// </summary>
        public double PLAN_SUM { get; set; }
    }
    /// <summary>
    /// Wraps per-account target and plan sums.
    /// </summary>
    public class COST_TARGETList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGETEntity2> resultData { get; set; }
    }
    public class COST_TARGETQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Shares the first thirteen properties of COST_PLANEntity but drops USE_SUM, ACTIVE_SUM and
    /// YT_ID and adds the plan display id, plan name and CAN_USE.
    /// </summary>
    public class COST_PLANEntity2
    {
        public int GLIDE_NO { get; set; }
        public int OBJ_ID { get; set; }
        public int TARGET_ID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public int PLAN_ID { get; set; }
        public double PLAN_SUM { get; set; }
        public double EXPECT_SUM { get; set; }
        public string REMARK { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string OPER_NAME { get; set; }
        public string PLAN_DISPLAY_ID { get; set; }
        public string PLAN_NAME { get; set; }
        /// <summary>
        /// A stored double; this class does not derive it from PLAN_SUM or any other amount.
        /// </summary>
        public double CAN_USE { get; set; }

    }
    /// <summary>
    /// Wraps plan rows that include the plan name and CAN_USE.
    /// </summary>
    public class COST_PLANList2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_PLANEntity2> resultData { get; set; }
    }
    public class COST_PLANQuery2
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One account line with three cost sums side by side; the class gives the columns no meaning
    /// beyond their numbered names, so the producer and the reader must agree on which is which.
    /// </summary>
    public  class COST_TARGETEntity3 {
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public int ACCOUNT_PAR_ID { get; set; }
        public double COST_SUM1 { get; set; }
        public double COST_SUM2 { get; set; }
        public double COST_SUM3 { get; set; }
    }
    /// <summary>
    /// Wraps the three-column account lines.
    /// </summary>
    public  class COST_TARGETList3 {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGETEntity3> resultData { get; set; }
    }
    public class COST_TARGETQuery3
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// Only the version type and approval state of a target, with no ids.
    /// </summary>
    public  class COST_TARGETEntity4 {
        /// <summary>
        /// 版本类型
        /// </summary>
        public string VERSION_TYPE { get; set; }
        /// <summary>
        /// 成本目标审批状态:0 审批中，1已审批
        /// </summary>
        public string K2_FLAG { get; set; }
    }
    /// <summary>
    /// Wraps version and approval pairs; it may hold several pairs, one per entry.
    /// </summary>
    public class COST_TARGETList4
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGETEntity4> resultData { get; set; }
    }
    public class COST_TARGETQuery4
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
    /// <summary>
    /// One account line of a target with cost sum and change amount; unlike
    /// COST_TARGET_DETAILEntity2 it carries no OBJ_ID, no row ID and no plan-side sums.
    /// </summary>
    public  class COST_TARGET_DETAILEntity3 {
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNT_DISPLAY_ID { get; set; }
        public string ACCOUNT_NAME { get; set; }
        public int ACCOUNT_PAR_ID { get; set; }
        public int TARGET_ID { get; set; }
        public double COST_SUM { get; set; }
        public double CHANGE_SUM { get; set; }
    }
    /// <summary>
    /// Wraps the slim account-joined target detail lines.
    /// </summary>
    public class COST_TARGET_DETAILList3
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public List<COST_TARGET_DETAILEntity3> resultData { get; set; }
    }
    /// <summary>
    /// The last Query envelope; like the others it carries a code, a message and one int.
    /// </summary>
    public class COST_TARGET_DETAILQuery3
    {
        /// <summary>
        /// 响应编码
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string resultMsg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public int resultData { get; set; }
    }
}
