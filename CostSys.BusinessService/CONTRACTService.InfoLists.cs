/*
 * Exposes SOAP web methods that let other systems search filed contract records, and wraps each
 * business-layer answer in a result envelope. Every method follows one path: check the caller's
 * SOAP header through costHeader, log the incoming filters, create a new INFOBLL and pass the same
 * filters to its matching query, then turn the answer into a resultCode string. "1" marks returned
 * data, "0" the empty case that method tests for, and "-1" a rejected header or any exception. The
 * paged methods take a page index and size, and the count methods return a bare int so callers can
 * size their page controls.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        /// <summary>
        /// 合同备案-全部列表(公共方法)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByIDByCG(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
            string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // The envelope is created before the try, so the header rejection, the success path
            // and the catch block all fill in and return this same object. resultData stays unset
            // unless the business call yields a list.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                // IsValid reports the reason for a refused header through val, and that text
                // becomes resultMsg. This is the only path in the method that sends a message to
                // the caller. Because the check sits inside the try, an exception thrown by it
                // also ends as resultCode "-1", but with no message.
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // The logged query string covers every filter except company_id and contract_name,
                // so two calls that differ only in those two values produce identical log lines.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByIDByCG:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // All nineteen filters reach the business layer unchanged and in the declared
                // order. A new INFOBLL is created for each call, so no state carries over between
                // requests.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByIDByCG(obj_id, company_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
                // The row count is written to the log, for example 集合数量12 for a list of twelve
                // rows.
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + data.Count);
                // Only the reference is tested, so an empty list still counts as success: zero
                // rows give resultCode "1" and an empty resultData.
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                // This line runs on both the "1" and the "0" branch. The message is therefore
                // empty whenever the header was accepted and no exception occurred.
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                // The exception goes only to the log. The caller gets "-1" and the resultMsg the
                // envelope had when it was constructed, never the exception text.
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(公共方法,财务共享转资产合同时,增加字段,重写这个方法,不改动原来的语句)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByIDByCG_FP(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
            string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // This method repeats GetAllINFOListByIDByCG step for step, with the same result codes
            // and log layout, and only routes to a different INFOBLL method. Any change to the
            // shared envelope handling has to be made in both methods.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByIDByCG_FP:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // The same nineteen filters go in the same order as in the non-FP call. Any
                // difference between the rows this method returns and GetAllINFOListByIDByCG's
                // rows is decided inside INFOBLL; this method only passes the filters on.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByIDByCG_FP(obj_id, company_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + data.Count);
                // As in the CG method, a non-null empty list yields "1" with an empty resultData.
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                // The exception is logged and the envelope returns "-1" with no message.
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表分页因ID判断
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByID2_FY(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, int pageIndex, int pagesize, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // Returns one page of rows together with the total number of matches, so a caller can
            // work out the page count. For example, a total of 45 with a pagesize of 20 gives
            // three pages holding 20, 20 and 5 rows.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // The log line is labelled GetAllINFOListByID2 and does not include pageIndex or
                // pagesize, so log entries cannot show which page was requested.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID2:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // pageIndex and pagesize are passed after js_flag, although in the method
                // signature they come before the optional flags. Their base and their bounds are
                // set by INFOBLL, not here.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByID2_FY(obj_id, company_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, pageIndex, pagesize);
                // A second, separate business call counts every row that matches the same nineteen
                // filters and takes no paging arguments. It runs before the page result is
                // checked, so the count is computed even when the page query returns nothing.
                var count = new INFOBLL().GetAllINFOListByID2_Count(obj_id, company_id, contract_name, contract_display_id, contract_type,
                      contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                      wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + data.Count);
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                    // resultCount is filled only on this branch. On the "0" branch it keeps its
                    // default value, even though count has already been computed.
                    result.resultCount = count;
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                // Either business call can throw, and both failures end here as "-1", with no
                // resultData and no resultCount.
                result.resultCode = "-1";
            }
            return result;

        }

        //成本管控系统，合同备案列表，查询条件添加合同总量，目前用做分页；
        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOQuery2 GetAllINFOListByID2_Count(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // Returns only the number of matching contracts. INFOQuery2 holds that int in
            // resultData instead of a list.
            INFOQuery2 result = new INFOQuery2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // As in the list methods, company_id and contract_name are left out of the logged
                // text even though they shape the count.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID2_Count:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // This is the same INFOBLL count method, with the same arguments, that
                // GetAllINFOListByID2_FY uses to fill resultCount.
                int data = new INFOBLL().GetAllINFOListByID2_Count(obj_id, company_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // Zero is the empty case here. A count of 0 gives resultCode "0" and leaves
                // resultData unset, while 37 gives "1" with resultData 37. Any non-zero value,
                // negative ones included, takes the "1" branch.
                if (data != 0)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                // On an exception resultData is never set, so a caller should read the count only
                // when resultCode is "1".
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 成本管控系统;调用列表界面
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByID2_WHTQK(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // This method takes obj_id as an int and has no company_id; otherwise it filters like
            // the string-id list methods. The int is concatenated into the log text and passed to
            // INFOBLL as it is.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID2_WHTQK:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // Eighteen arguments go in: the int obj_id plus the same seventeen filters that
                // follow company_id in the string-id methods.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByID2_WHTQK(obj_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // A null list gives "0" with no resultData. An empty list gives "1" with an empty
                // resultData.
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(根据甲方公司ID查找)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByPARTNERA_UNIT(string partnera_unit, string contract_name, string contract_display_id, string contract_type,
            string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag,
           string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // This method selects by partnera_unit instead of an object id. The other seventeen
            // filters match the id-based list methods and are passed on unchanged.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // The log line starts with partnera_unit and includes every other filter except
                // contract_name.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPARTNERA_UNIT:传入参数partnera_unit=" + partnera_unit + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // partnera_unit takes the first position, where obj_id sits in the id-based calls,
                // and the remaining order is the same.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByPARTNERA_UNIT(partnera_unit, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // The reference test treats a null list as "0" and any list, including an empty
                // one, as "1".
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(根据甲方公司名查找COUNT)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOQuery2 GetAllINFOListByPARTNERA_UNIT_COUNT(string partnera_unit, string contract_name, string contract_display_id,
            string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag,
           string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // This is the count counterpart to the partnera_unit list methods. It returns the
            // total in an INFOQuery2, so a caller can size the pages requested from
            // GetAllINFOListByPARTNERA_UNIT_FY.
            INFOQuery2 result = new INFOQuery2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPARTNERA_UNIT_COUNT:传入参数partnera_unit=" + partnera_unit + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // The count takes the same eighteen filters as the list query, with no paging
                // values, so the total spans every page.
                int data = new INFOBLL().GetAllINFOListByPARTNERA_UNIT_COUNT(partnera_unit, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // Only a positive total yields "1"; GetAllINFOListByID2_Count, by contrast, tests
                // for non-zero. A result of 0 or below gives "0" and leaves resultData unset.
                if (data > 0)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(根据甲方公司名查找分页)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByPARTNERA_UNIT_FY(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, int pageIndex, int pageSize,
           string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // Returns one page for a partnera_unit search. Unlike GetAllINFOListByID2_FY, it sets
            // no resultCount, so the total has to come from a separate
            // GetAllINFOListByPARTNERA_UNIT_COUNT call with the same filters.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // pageIndex and pageSize are not logged, so two page requests with the same
                // filters produce identical log lines.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPARTNERA_UNIT_FY:传入参数partnera_unit=" + partnera_unit + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                // The paging values go last, after js_flag. The meaning of pageIndex, such as
                // whether counting starts at 0 or 1, is fixed by INFOBLL.
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByPARTNERA_UNIT_FY(partnera_unit, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, pageIndex, pageSize);

                // An index past the last page still returns "1" if the business layer returns an
                // empty list rather than null.
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(工资增减系统用因名称走索引有些资料有些查不到，先临时提供这个方法)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByID2_isP(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
            string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {

            // This method has the same filter shape as GetAllINFOListByID2_WHTQK, with an int
            // obj_id and no company_id, but it sends the query to INFOBLL.GetAllINFOListByID2_isP.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // The log entry is labelled GetAllINFOListByID2, the same label
                // GetAllINFOListByID2_FY writes. A log search by that name therefore returns calls
                // from both methods.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID2:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);

                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByID2_isP(obj_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // A null list gives "0"; any list, even an empty one, gives "1".
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 成本管控修改合同台账方法返回可更参数
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList8 GetAllINFOListByID3(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
          string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {

            // Returns INFOList8 with INFOEntity8 rows, a different envelope and row type from the
            // INFOList2 methods. Its filters drop qk_flag and js_flag, make partnerB and operName
            // required, and add k2_time_b and k2_time_e at the end.
            INFOList8 result = new INFOList8();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // k2_time_b and k2_time_e are passed to the business layer but not logged, so a
                // log line does not show those two values.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID3:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName);

                // The two k2 time values take the last two positions, after operName, in the same
                // order as in the signature.
                List<INFOEntity8> data = new INFOBLL().GetAllINFOListByID3(obj_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
                // The same reference test applies: an empty INFOEntity8 list still yields "1".
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 成本管控修改合同台账方法返回可更参数(台账查询使用)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList8 GetAllINFOListByID3_TZ(string obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
          string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {

            // This method matches GetAllINFOListByID3 except that obj_id arrives as a string and
            // the query goes to INFOBLL.GetAllINFOListByID3_TZ. The string is not parsed here, so
            // any format rule for it lives in the business layer.
            INFOList8 result = new INFOList8();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // Like GetAllINFOListByID3, the log line leaves out contract_name, k2_time_b and
                // k2_time_e.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID3_TZ:传入参数obj_id=" + obj_id
                    + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName);

                // The eighteen arguments keep the signature's order, with the string obj_id first.
                List<INFOEntity8> data = new INFOBLL().GetAllINFOListByID3_TZ(obj_id, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 成本管控修改合同台账方法返回可更参数(根据甲方公司ID查找) 
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList8 GetAllINFOListByUNIT3(string partnera_unit, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id,
           string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {

            // This is the partnera_unit version of GetAllINFOListByID3. It takes the same other
            // seventeen arguments and returns the same INFOList8 envelope.
            INFOList8 result = new INFOList8();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // The log label is GetAllINFOListByPARTNERA_UNIT3, the web method is
                // GetAllINFOListByUNIT3, and the business call is GetAllINFOListByPARTNERA_UNIT1;
                // all three names refer to this one path.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByPARTNERA_UNIT3:传入参数partnera_unit=" + partnera_unit + "&contract_display_id=" + contract_display_id + "&contract_type="
                                      + contract_type + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature
                                       + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id + "&contract_date_start=" + contract_date_start
                                       + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag="
                                       + contract_flag + "&k2_flag=" + k2_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName);

                // partnera_unit replaces obj_id in the first position, and the other seventeen
                // arguments follow in the signature's order.
                List<INFOEntity8> data = new INFOBLL().GetAllINFOListByPARTNERA_UNIT1(partnera_unit, contract_name, contract_display_id, contract_type,
                    contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end,
                    wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);

                // A null list gives "0"; any list, including an empty one, gives "1".
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;

        }

        /// <summary>
        /// 合同备案-全部列表(根据HT表ID与ID_CHANGE查找)(成本管控系统已找变更申请原审用)
        /// </summary>

        [SoapHeader("costHeader")]
        [WebMethod]
        public INFOList2 GetAllINFOListByID4_WHTQK(int obj_id, int change_id)
        {

            // Looks up records by the obj_id and change_id pair alone, with none of the filters
            // the other methods take. The envelope handling is the same as in the list methods.
            INFOList2 result = new INFOList2();
            try
            {
                string val = "";
                if (!costHeader.IsValid(ref val))
                {
                    result.resultCode = "-1";
                    result.resultMsg = val;
                    return result;
                }
                // Both ints are written to the log through ToString, so a call with 12 and 3 is
                // logged as obj_id=12&change_id=3.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID4_WHTQK:传入参数obj_id=" + obj_id.ToString() + "&change_id=" + change_id.ToString());

                // The business layer receives both ids unchanged. A null result gives "0", and any
                // list, even an empty one, gives "1".
                List<INFOEntity2> data = new INFOBLL().GetAllINFOListByID4_WHTQK(obj_id, change_id);

                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {

                    result.resultCode = "0";
                }
                result.resultMsg = string.Empty;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                // As in every method here, a failure shows up only as "-1", and the exception
                // details stay in the log.
                result.resultCode = "-1";
            }
            return result;

        }
    }
}
