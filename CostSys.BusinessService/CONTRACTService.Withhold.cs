/*
 * Exposes SOAP web methods that query, count, delete and update withhold (付款通知书) records and query
 * request-pay (请款单) records, each a thin wrapper over one call to WITHHOLDBLL or REQUESTPAYBLL.
 * Every method builds a result envelope, logs its inputs under the BASService type, calls the
 * business layer and maps the outcome to a string code: "1" for data or success, "0" for a null
 * list, a zero count or nothing affected, and "-1" for a failed header check or an exception
 * thrown inside the try. The withhold methods first validate the costHeader SOAP header and return
 * early with its message when it fails, while the request-pay methods shown here skip that check.
 * Each call creates its own business object, so no query state is carried from one call to the
 * next.
 */
using CostSys.Business.Entities;
using CostSys.Common.Utility.Funtion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CostSys.Common.Utility.Helper;

using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.CONTRACT;

namespace CostSys.BusinessService
{
    /// <summary>
    /// CONTRACTService 合同类相关接口
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        /// <summary>
        /// 根据组织ID和付款通知书单号，合同编号模糊查询待付款明细以及工作流状态分页
        /// </summary>
        /// <param name="obj_id">组织ID</param>
        /// <param name="withhold_display_id">付款通知书单号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="withhold_sum_start">付款通知书蛮子数开始区间</param>
        /// <param name="withhold_sum_end">付款通知书满足数结束区间</param>
        /// <param name="wf_state">业务状态</param>
        /// <param name="pageIndex">分页的页码</param>
        /// <param name="pageSize">分页的条数</param>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDList2 GetWITHHOLDByOID_FY(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageIndex, int pageSize)
        {
            // The envelope is created before the try so that every exit path, the header failure
            // and the catch included, returns this same object with whichever code was set last.
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    // A failed header check ends the call before any logging or data access, and
                    // the reason that IsValid wrote into headMsg travels back in resultMsg; in
                    // this method that is the only path on which resultMsg carries text.
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                // The log category is the BASService type; wf_state, pageIndex and pageSize are
                // not in the logged text, so two page requests with the same filters produce
                // identical log lines.
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByOID_FY:传入参数obj_id=" + obj_id + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                // Filtering and paging happen inside WITHHOLDBLL and the arguments are passed
                // through unchanged, so the page numbering base and how the sum bounds are
                // compared are decided there.
                List<WITHHOLDEntity2> infos = bll.GetWITHHOLDByOID_FY(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end, wf_state, pageIndex, pageSize);
                // Only null counts as no data: an empty list is still returned with code "1", so
                // callers must check the length of resultData and not just the code.
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // The message is emptied on both branches, so callers tell "1" from "0" by the
                // code alone.
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, but the catch sets only the code and never
                // fills resultMsg, so a client sees "-1" without a reason, whereas the header
                // failure path returns "-1" with text.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过请款单ID 查询付款通知书数据
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDList2 GetWITHHOLDBYREQUESTPAYID(string contract_id, string obj_id)
        {
            // Follows the same validate, log, call and map sequence as GetWITHHOLDByOID_FY; both
            // identifiers arrive as strings, so any parsing or checking of contract_id and obj_id
            // is left to WITHHOLDBLL.
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                // Both arguments are logged, so a call can be matched to its inputs in the log.
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDBYREQUESTPAYID:传入参数obj_id=" + obj_id + "&contract_id=" + contract_id);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                List<WITHHOLDEntity2> infos = bll.GetWITHHOLDBYREQUESTPAYID(contract_id, obj_id);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过供应商名称查询付款通知书
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDList2 GetWITHHOLDByPARTNERA_UNIT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            // Same flow as the other withhold queries, but keyed by partnera_unit instead of an
            // organisation ID and with no workflow-state or paging arguments, so any limit on the
            // number of rows returned is up to WITHHOLDBLL.
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByPARTNERA_UNIT:传入参数partnera_unit=" + partnera_unit + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                // As in the other list queries, an empty list still yields code "1" and only null
                // yields "0".
                List<WITHHOLDEntity2> infos = bll.GetWITHHOLDByPARTNERA_UNIT(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取付款通知书总记录数
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDQuery2 GetWITHHOLDByPARTNERA_UNIT_COUNT(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            // Uses the WITHHOLDQuery2 envelope because resultData holds a single integer count. It
            // takes the same five filters as GetWITHHOLDByPARTNERA_UNIT_FY, but no wf_state is
            // passed to the count, so a count and a page fetched with a wf_state filter may cover
            // different sets of rows.
            WITHHOLDQuery2 result = new WITHHOLDQuery2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByPARTNERA_UNIT_COUNT:传入参数partnera_unit=" + partnera_unit + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                int infoCount = bll.GetWITHHOLDByPARTNERA_UNIT_COUNT(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
                // Any count below one gives code "0" and leaves resultData unset, so "0" has to be
                // read as zero rows. For example, 25 matching rows yield code "1" with resultData
                // 25, while 0 rows yield code "0" with no number.
                if (infoCount > 0)
                {
                    result.resultData = infoCount;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过供应商名称分页查询
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDList2 GetWITHHOLDByPARTNERA_UNIT_FY(string partnera_unit, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end, string wf_state, int pageIndex, int pageSize)
        {
            // Paged variant of GetWITHHOLDByPARTNERA_UNIT that also forwards wf_state, pageIndex
            // and pageSize to WITHHOLDBLL.
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                // As in GetWITHHOLDByOID_FY, wf_state and the paging values are left out of the
                // log text.
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByPARTNERA_UNIT_FY:传入参数partnera_unit=" + partnera_unit + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                List<WITHHOLDEntity2> infos = bll.GetWITHHOLDByPARTNERA_UNIT_FY(partnera_unit, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end, wf_state, pageIndex, pageSize);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过合同ID和付款通知书编号查询付款通知书信息
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDList2 GetWITHHOLDByCID(int contract_id, string withhold_display_id)
        {
            // contract_id is an int here, while GetWITHHOLDBYREQUESTPAYID takes its identifiers as
            // strings.
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByCID:传入参数contract_id=" + contract_id + "&withhold_display_id=" + withhold_display_id);
                WITHHOLDBLL bll = new WITHHOLDBLL();
                // The lookup by contract and withhold number returns a list, so more than one row
                // may come back and callers should not assume a single entry.
                List<WITHHOLDEntity2> infos = bll.GetWITHHOLDByCID(contract_id, withhold_display_id);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 删除付款通知书信息
        /// </summary>
        /// <param name="withhold_ids">Key以逗号隔开的多个Key值</param>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDQuery RemoveWITHHOLD(string withhold_ids)
        {
            // The same WITHHOLDBLL instance serves both the per-ID lookups in the loop and the
            // final delete.
            WITHHOLDQuery result = new WITHHOLDQuery();
            WITHHOLDBLL bll = new WITHHOLDBLL();
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                LogHelper.WriteLog(typeof(BASService), "调用RemoveWITHHOLD:传入参数withhold_ids=" + withhold_ids);
                // IDs are split on commas with no trimming and no removal of empty entries. "3, 7"
                // passes " 7" to int.Parse, which accepts surrounding whitespace, while "3,,7" or
                // an empty string produces an empty item whose parse throws and ends in the catch
                // with code "-1"; a null withhold_ids also throws there.
                List<string> whIDs = withhold_ids.Split(',').ToList();
                // Every ID is checked before anything is deleted, so at this level one blocked
                // record stops the whole batch. For example, with "3,7" where record 7 has K2_FLAG
                // "1", nothing is removed and code "0" is returned with the refusal message.
                foreach (string item in whIDs)
                {
                    // If the lookup yields null for an ID, reading K2_FLAG throws and the catch
                    // returns "-1".
                    WITHHOLDEntity entity = bll.GetWITHHOLDByID(int.Parse(item));
                    // Only a K2_FLAG equal to the string "0" lets a record be removed; any other
                    // value, including null or "", blocks the batch.
                    if (entity.K2_FLAG != "0")
                    {
                        result.resultMsg = "您无权删除该记录。";
                        result.resultCode = "0";
                        // The loop stops at the first blocked ID, so later IDs are neither looked
                        // up nor reported.
                        break;
                    }
                }

                // The refusal message doubles as the record of whether the check passed, and the
                // deletion runs only when no message was set.
                if (string.IsNullOrEmpty(result.resultMsg))
                {
                    // The original string list is handed to the delete, not the parsed integers.
                    // Any positive return value gives "1"; zero or a negative value gives "0".
                    if (bll.RemoveWITHHOLD(whIDs) > 0)
                    {
                        result.resultCode = "1";
                    }
                    else
                    {
                        result.resultCode = "0";
                    }
                    // The message is cleared only on the deletion path, so a refusal keeps its
                    // text.
                    result.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 修改付款通知书，返回剩余金额RESERVE_VAL
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public WITHHOLDQuery UpdateWITHHOLD(WITHHOLDEntity entity)
        {
            // reserveVal starts at 0 and is filled by WITHHOLDBLL through the ref argument; it
            // reaches the caller only when the update reports a positive result.
            WITHHOLDQuery result = new WITHHOLDQuery();
            WITHHOLDBLL bll = new WITHHOLDBLL();
            int reserveVal = 0;
            try
            {
                //异常信息
                string headMsg = "";
                //消息头验证,并得到错误信息
                if (!costHeader.IsValid(ref headMsg))
                {
                    result.resultCode = "-1";//消息头验证错误时返回
                    result.resultMsg = headMsg;
                    return result;
                }


                // Concatenating the entity writes its ToString() output, which shows the type name
                // rather than its field values unless the entity type overrides ToString.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateWITHHOLD:传入参数entity=" + entity);
                // A return of zero or less gives code "0" and leaves resultData unset, even if
                // reserveVal was changed. For example, a success with reserveVal 1500 returns code
                // "1" and resultData 1500.
                if (bll.UpdateWITHHOLD(entity, ref reserveVal) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = reserveVal;
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }





        /// <summary>
        /// 查询所有请款单的信息列表
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList GetAllREQUESTPAYList()
        {
            // The request-pay methods from here to the end of the file do not call
            // costHeader.IsValid, so they run without the header check that guards the withhold
            // methods above, and their resultMsg never carries header text.
            REQUESTPAYList result = new REQUESTPAYList();
            REQUESTPAYBLL bll = new REQUESTPAYBLL();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetAllREQUESTPAYList");
                // No filter is applied at this layer; whatever GetAllREQUESTPAYList returns is
                // passed through, with null mapped to "0".
                List<REQUESTPAYEntity> infos = bll.GetAllREQUESTPAYList();
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 根据请款单ID查询请款单详细信息
        /// </summary>
        /// <param name="requestpay_id">请款单ID</param>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByID(int requestpay_id)
        {
            // Although it looks up a single ID, the method calls GetREQUESTPAYByID2 and returns a
            // list of REQUESTPAYEntity2, so the caller reads the record out of resultData as a
            // list.
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数requestpay_id=" + requestpay_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByID2(requestpay_id);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过请款单编号模糊查询回数据的总记录数
        /// </summary>
        /// <param name="obj_id">接收请款单组织ID</param>
        /// <param name="requestpay_display_id">请款单编号</param>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYQuery2 GetREQUESTPAYDataCount(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // Takes the same seventeen filter arguments as GetREQUESTPAYByOID and
            // GetREQUESTPAYByOID_FY, but obj_id is an int here while GetREQUESTPAYByOID takes it
            // as a string.
            REQUESTPAYQuery2 result = new REQUESTPAYQuery2();
            try
            {
                // Only the first ten arguments are written to the log; k2_flag, k2_date_b,
                // k2_date_e, unit, qk_flag, isTZ and contract_name are passed on but not logged.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYDataCount:传入参数obj_id=" + obj_id + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                int info = bll.GetREQUESTPAYByOID_Count(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name);
                // The withhold count tests > 0, but this one tests != 0. A count of 12 gives "1"
                // with resultData 12, a count of 0 gives "0", and a negative value would also be
                // returned with code "1".
                if (info != 0)
                {
                    result.resultData = info;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过请款单编号模糊查询数据
        /// </summary>
        /// <param name="obj_id">接收请款单组织ID</param>
        /// <param name="requestpay_display_id">请款单编号</param>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByOID(string obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name)
        {
            // Unpaged form of the filtered request-pay search; obj_id arrives as a string and is
            // handed to REQUESTPAYBLL as it is.
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                // The log label reads GetREQUESTPAYByID here and in several methods below, so
                // entries from these methods are told apart by their logged parameters rather than
                // by the label.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数obj_id=" + obj_id + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByOID(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过请款单编号模糊查询数据带分页
        /// </summary>
        /// <param name="obj_id">接收请款单组织ID</param>
        /// <param name="requestpay_display_id">请款单编号</param>
        /// <param name="pageindex">分页参数，查询当前页的页码</param>
        /// <param name="pagesize">分页参数，查询每页显示的行数</param>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByOID_FY(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ, string contract_name, int pageindex, int pagesize)
        {
            // Adds pageindex and pagesize to the seventeen filters; neither paging value is
            // logged, and the page numbering base and row order are decided in
            // REQUESTPAYBLL.GetREQUESTPAYByOID_FY.
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数obj_id=" + obj_id + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByOID_FY(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ, contract_name, pageindex, pagesize);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// Request-pay search that filters by contract_id instead of contract_display_id and takes
        /// no contract_name or paging arguments; its result codes follow the same null-or-list rule
        /// as the other searches.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByOID_WHT(int obj_id, string requestpay_display_id, string contract_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                // contract_id takes the place of contract_display_id in the log text, under the
                // shared GetREQUESTPAYByID label.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数obj_id=" + obj_id + "&requestpay_display_id=" + requestpay_display_id + "&contract_id=" + contract_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByOID_WHT(obj_id, requestpay_display_id, contract_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// Takes the same sixteen arguments as GetREQUESTPAYByOID_WHT, except that the contract is
        /// given by contract_display_id, and forwards them to REQUESTPAYBLL.GetREQUESTPAYByOID_QK;
        /// it has no contract_name or paging argument.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByOID_QK(int obj_id, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, bool isTZ)
        {
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数obj_id=" + obj_id + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByOID_QK(obj_id, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, isTZ);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 通过供应商名称查询
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByPARTNERA_UNIT(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // Supplier-keyed request-pay search in which partnera_unit replaces the organisation
            // ID; it accepts neither isTZ nor contract_name, so those filters cannot be applied
            // through this method.
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                // The label is again GetREQUESTPAYByID, although the first logged parameter is
                // partnera_unit.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数partnera_unit=" + partnera_unit + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByPARTNERA_UNIT(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }



        /// <summary>
        /// 通过供应商名称分页查询
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByPARTNERA_UNIT_FY(string partnera_unit, string requestpay_display_id, string contract_display_id, double real_sum_start, double real_sum_end, string no_contract, string request_type, string sub_item, string wf_state, string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag, int pageIndex, int pageSize)
        {
            // Paged form of GetREQUESTPAYByPARTNERA_UNIT with the same fifteen filters plus
            // pageIndex and pageSize; unlike the other request-pay searches, its log entry carries
            // its own method name.
            REQUESTPAYList2 result = new REQUESTPAYList2();
            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByPARTNERA_UNIT_FY:传入参数partnera_unit=" + partnera_unit + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                REQUESTPAYBLL bll = new REQUESTPAYBLL();
                List<REQUESTPAYEntity2> infos = bll.GetREQUESTPAYByPARTNERA_UNIT_FY(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag, pageIndex, pageSize);
                // Only a null list gives "0"; an empty list comes back as code "1" with no
                // entries, so paging loops should stop on an empty resultData rather than on the
                // code.
                if (infos != null)
                {
                    result.resultData = infos;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions from the business layer are logged and reported only as "-1"; the
                // catch adds no data and no message for the caller.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
    }
}
