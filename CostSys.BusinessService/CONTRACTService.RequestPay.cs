/*
 * Exposes SOAP web methods that count, list, update and delete payment requests (请款单), and read or
 * delete their payment-type rows, deduction rows and a payment-info table, each by handing the
 * inputs to a business-layer (BLL) object. Every method follows the same outline: create an empty
 * result model, validate the costHeader SOAP header, write a log line, call a freshly created BLL
 * instance, and turn its outcome into resultCode. Code "1" means the BLL returned data or a
 * positive count. Code "0" means it returned null, zero or a refusal. Code "-1" means the header
 * check failed or an exception was caught and logged. Callers must therefore read resultCode
 * before trusting resultData or resultMsg.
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
    /// <summary>
    /// CONTRACTService 的摘要说明
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region 请款单
        /// <summary>
        /// Returns only a count of matching payment requests in resultData, never the rows
        /// themselves; all fifteen filters go to the BLL unchanged, so any filtering rules,
        /// including how empty strings or a zero real_sum range are treated, live in REQUESTPAYBLL.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYQuery2 GetREQUESTPAYByPARTNERA_UNIT_COUNT(string partnera_unit,
            string requestpay_display_id,
            string contract_display_id,
            double real_sum_start,
            double real_sum_end,
            string no_contract,
            string request_type,
            string sub_item,
            string wf_state,
            string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            // The model is created before the try block so that the catch block can still fill in
            // and return it after an exception.
            REQUESTPAYQuery2 resultModel = new REQUESTPAYQuery2();
            try
            {
                string msg = "";
                // IsValid writes the failure reason into msg, and that text becomes the caller's
                // only resultMsg for a header failure; in that case no log line is written and the
                // BLL is never called.
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                // The log records only the first ten inputs; k2_flag, k2_date_b, k2_date_e, unit
                // and qk_flag reach the BLL but are not logged, so they cannot be recovered from
                // this log when tracing a call.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数partnera_unit=" + partnera_unit + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                int Count = new REQUESTPAYBLL().GetREQUESTPAYByPARTNERA_UNIT_COUNT(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);//获取请款信息
                // A count of 0, or any non-positive value, becomes code "0" and resultData is not
                // assigned, so a caller should read resultCode rather than expect resultData to
                // hold 0 for no matches.
                if (Count > 0)
                {
                    resultModel.resultData = Count;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and the "0" path; only the header-failure
                // path returns a message.
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged but not passed back: resultCode becomes "-1" and
                // resultMsg is not set on this path.
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Takes the same fifteen filters as the count method but returns the matching rows as a
        /// REQUESTPAYEntity2 list, so the two can serve a count-then-fetch paging pair.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ(string partnera_unit,
            string requestpay_display_id,
            string contract_display_id,
            double real_sum_start,
            double real_sum_end,
            string no_contract,
            string request_type,
            string sub_item,
            string wf_state,
            string user_id, string k2_flag, string k2_date_b, string k2_date_e, string unit, string qk_flag)
        {
            REQUESTPAYList2 resultModel = new REQUESTPAYList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数partnera_unit=" + partnera_unit + "&requestpay_display_id=" + requestpay_display_id + "&contract_display_id=" + contract_display_id + "&real_sum_start=" + real_sum_start + "&real_sum_end=" + real_sum_end + "&no_contract=" + no_contract + "&request_type=" + request_type + "&sub_item=" + sub_item + "&wf_state=" + wf_state + "&user_id=" + user_id);
                List<REQUESTPAYEntity2> requestpay = new REQUESTPAYBLL().GetREQUESTPAYByPARTNERA_UNIT_COUNT_TZ(partnera_unit, requestpay_display_id, contract_display_id, real_sum_start, real_sum_end, no_contract, request_type, sub_item, wf_state, user_id, k2_flag, k2_date_b, k2_date_e, unit, qk_flag);//获取请款信息
                // Only null gives code "0"; an empty list is non-null and comes back with code
                // "1", so callers must also check the list length.
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Lists requests for obj_ids, unitb and a k2 date range from the BLL's
        /// GetREQUESTPAYByOID_JGJ, returning the same REQUESTPAYEntity2 shape as the filtered list
        /// above.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList2 GetREQUESTPAYByOID_JGJ(string obj_ids,
            string unitb,
            string k2_date_b,
            string k2_date_e)
        {
            REQUESTPAYList2 resultModel = new REQUESTPAYList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                // obj_ids appears in the log under the label company_id, which matters when
                // searching the log for a given call.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTPAYByID:传入参数company_id=" + obj_ids + "&unitb=" + unitb + "&k2_date_b=" + k2_date_b + "&k2_date_e=" + k2_date_e);
                List<REQUESTPAYEntity2> requestpay = new REQUESTPAYBLL().GetREQUESTPAYByOID_JGJ(obj_ids, unitb, k2_date_b, k2_date_e);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// 获取其他施工方、物资供应商已申报未完成合同量本次请款量为0的当前最新请款单
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="requestpay_id"></param>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList4 GetNewestTotalProductionValue(int obj_id, int requestpay_id, int contract_id)
        {
            // Unlike the list methods, this returns a single REQUESTPAYEntity4 built from obj_id,
            // requestpay_id and contract_id, so code "0" here means the BLL found no matching
            // request and returned null.
            REQUESTPAYList4 resultModel = new REQUESTPAYList4();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetNewestTotalProductionValue:传入参数obj_id=" + obj_id + "&requestpay_id=" + requestpay_id + "&contract_id=" + contract_id);
                REQUESTPAYEntity4 model = new REQUESTPAYBLL().GetNewestTotalProductionValue(obj_id, requestpay_id, contract_id);//获取请款信息
                if (model != null)
                {
                    resultModel.resultData = model;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Adds obj_id and an iszt value to the type/company/date filter and calls the six-argument
        /// overload of the BLL's GetREQUESTINFOByCID.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOByCID_oid(int obj_id, string type, string company_id, int iszt, string begin_date, string end_date)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                // obj_id and iszt are passed to the BLL but are not written to the log.
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOByCID:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOByCID(obj_id, type, company_id, iszt, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Takes the same inputs as the _oid variant minus iszt and routes them to the BLL's
        /// GetREQUESTINFOByCID_zzjjh query.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOByCID_zzjjh(int obj_id, string type, string company_id, string begin_date, string end_date)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOByCID:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOByCID_zzjjh(obj_id, type, company_id, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Base company query: filters by type, company_id and a begin/end date pair passed as
        /// strings, so the BLL decides how the dates are parsed and whether the range ends are
        /// inclusive.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOByCID(string type, string company_id, string begin_date, string end_date)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOByCID:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOByCID(type, company_id, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Selects requests by a single weekly-plan id and returns the same REQUESTPAYEntity3 list
        /// as the company/date queries.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOBYWPID(int weekplan_id)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOBYWPID:传入参数weekplan_id="+ weekplan_id);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOBYWPID(weekplan_id);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Takes the same four inputs as GetREQUESTINFOByCID but calls the BLL's
        /// GetREQUESTINFOByCID_SKZHXG query; only the BLL method differs.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOByCID_SKZHXG(string type, string company_id, string begin_date, string end_date)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOByCID:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOByCID_SKZHXG(type, company_id, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Same four inputs again, routed to the BLL's GetREQUESTINFOByCID_ZT query; this is the
        /// one method in the company/date group whose log line carries its own name.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFOByCID_ZT(string type, string company_id, string begin_date, string end_date)
        {
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTINFOByCID_ZT:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFOByCID_ZT(type, company_id, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// 获取当前登录与工作/施工方期内施工任务完成量&物资已申报签约未完请款单信息
        /// （讨论后的待签约量）（以新规则）
        /// </summary>
        /// <param name="type"></param>
        /// <param name="company_id"></param>
        /// <param name="begin_date"></param>
        /// <param name="end_date"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYList3 GetREQUESTINFO_NewBYCID(string type, string company_id, string begin_date, string end_date)
        {
            // Returns the same REQUESTPAYEntity3 list type as the other company/date queries, so a
            // caller can handle its result with the same code while the selection rules come from
            // the BLL's GetREQUESTINFO_NewBYCID.
            REQUESTPAYList3 resultModel = new REQUESTPAYList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "GetREQUESTINFO_NewBYCID:传入参数type=" + type + "&company_id=" + company_id + "&begin_date=" + begin_date + "&end_date=" + end_date);
                List<REQUESTPAYEntity3> requestpay = new REQUESTPAYBLL().GetREQUESTINFO_NewBYCID(type, company_id, begin_date, end_date);//获取请款信息
                if (requestpay != null)
                {
                    resultModel.resultData = requestpay;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Deletes every request in a comma-separated id list, but only after checking that each
        /// one has K2_FLAG "0"; one request with any other flag blocks the whole batch and nothing
        /// is removed.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYQuery RemoveREQUESTPAY(string requestpay_ids)
        {
            REQUESTPAYQuery resultModel = new REQUESTPAYQuery();
            // The same BLL instance serves both the per-id permission lookups and the final batch
            // delete.
            REQUESTPAYBLL requestpaybll = new REQUESTPAYBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveREQUESTPAY:传入参数requestpay_ids=" + requestpay_ids);
                // Each entry is later parsed with int.Parse, so an empty or non-numeric entry such
                // as the middle one in "12,,15" throws, is logged, and the caller gets code "-1".
                List<string> idlist = requestpay_ids.Split(',').ToList();
                // The first pass checks every id before anything is deleted. Example: for "12,15"
                // where request 12 has K2_FLAG "0" and request 15 has "1", the loop stops at 15
                // with code "0" and the refusal message, and neither request is deleted.
                for (int i = 0; i < idlist.Count; i++)
                {
                    // If the lookup returns null for an id, reading K2_FLAG throws and the call
                    // ends with code "-1" without deleting anything.
                    REQUESTPAYEntity model = requestpaybll.GetREQUESTPAYByID(int.Parse(idlist[i]));
                    if (model.K2_FLAG!="0")
                    {
                        resultModel.resultMsg = "您无权删除该记录。";
                        resultModel.resultCode = "0";
                        break;
                    }
                }
                // The refusal message acts as the signal between the two passes: deletion runs
                // only while resultMsg is still null or empty.
                if (string.IsNullOrEmpty(resultModel.resultMsg))
                {
                    REQUESTPAY_PAYDETAILBLL payDetailBLL = new REQUESTPAY_PAYDETAILBLL();
                    // Payment-detail rows for each id are removed one request at a time, all
                    // before the request rows themselves are removed.
                    for (int i = 0; i < idlist.Count; i++)
                    {
                        payDetailBLL.RemoveREQUESTPAY_PAYDETAILByRID(int.Parse(idlist[i]));//删除请款对应付款信息
                    }
                    // Success depends only on the batch request delete returning a positive count;
                    // the return values of the detail removals are not checked.
                    if (requestpaybll.RemoveREQUESTPAY(idlist) > 0)//删除请款信息
                    {
                        resultModel.resultCode = "1";
                    }
                    else
                    {
                        resultModel.resultCode = "0";
                    }
                    resultModel.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Sends the request entity and its four child lists, list1 of REQUESTPAY_PAYDETAILEntity,
        /// list2 of REQUESTPAY_WITHHOLDEntity, cgddLst of PURCHASEEntity and paymentLst of
        /// REQUESTPAY_PAYTYPEEntity, to one BLL update call, which decides how each list is saved.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYQuery UpdateREQUESTPAY( REQUESTPAYEntity entity, List<REQUESTPAY_PAYDETAILEntity> list1,List<REQUESTPAY_WITHHOLDEntity> list2, List<PURCHASEEntity> cgddLst, List<REQUESTPAY_PAYTYPEEntity> paymentLst)
        {
            REQUESTPAYQuery resultModel = new REQUESTPAYQuery();
            REQUESTPAYBLL requestpaybll = new REQUESTPAYBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                // The log line carries only a fixed label; none of the entity or list contents is
                // written.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY:传入参数GetAllINFOListByID2entity=");
                // A positive return from the BLL means success; zero or a negative value gives
                // code "0" with no message.
                if (requestpaybll.UpdateREQUESTPAY(entity, list1, list2, cgddLst, paymentLst)>0)//修改请款信息
                {
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }

        /// <summary>
        /// Updates one request entity through the BLL's UpdateREQUESTPAY_wpflag, without the child
        /// lists that UpdateREQUESTPAY carries.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAYQuery UpdateREQUESTPAY_wpflag(REQUESTPAYEntity entity)
        {
            REQUESTPAYQuery resultModel = new REQUESTPAYQuery();
            REQUESTPAYBLL requestpaybll = new REQUESTPAYBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                // String concatenation writes entity.ToString(), which is the type name unless
                // REQUESTPAYEntity overrides it; a null entity adds an empty string.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateREQUESTPAY_wpflag:传入参数entity=" + entity);
                if (requestpaybll.UpdateREQUESTPAY_wpflag(entity) > 0)//修改请款信息
                {
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        #endregion

        #region 请款单类型对应付款信息表
        /// <summary>
        /// Fetches the payment-type rows for request id rid through the BLL's
        /// GetREQUESTPAY_PAYTYPEListByRID.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYTYPEList GetREQUESTPAY_PAYTYPEListByRID(int rid)
        {
            REQUESTPAY_PAYTYPEList resultModel = new REQUESTPAY_PAYTYPEList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "GetREQUESTPAY_PAYTYPEListByRID:传入参数rid=" + rid);
                List<REQUESTPAY_PAYTYPEEntity> requestpaytypelist = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEListByRID(rid);//获取请款单类型对应付款信息表信息
                if (requestpaytypelist != null)
                {
                    resultModel.resultData = requestpaytypelist;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Takes the same rid as GetREQUESTPAY_PAYTYPEListByRID but calls a different BLL query,
        /// GetREQUESTPAY_PAYTYPEByRID; both return a REQUESTPAY_PAYTYPEEntity list, and any
        /// difference between them lies in the BLL.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYTYPEList GetREQUESTPAY_PAYTYPEByRID(int rid)
        {
            REQUESTPAY_PAYTYPEList resultModel = new REQUESTPAY_PAYTYPEList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "GetREQUESTPAY_PAYTYPEByRID:传入参数rid=" + rid);
                List<REQUESTPAY_PAYTYPEEntity> requestpaytypelist = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEByRID(rid);//获取请款单类型对应付款信息表信息
                if (requestpaytypelist !=null)
                {
                    resultModel.resultData = requestpaytypelist;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Looks up payment-type rows by type_id rather than by request id.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYTYPEList GetREQUESTPAY_PAYTYPEByTypeID(int type_id)
        {
            REQUESTPAY_PAYTYPEList resultModel = new REQUESTPAY_PAYTYPEList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "GetREQUESTPAY_PAYTYPEByTypeID:type_id=" + type_id);
                List<REQUESTPAY_PAYTYPEEntity> requestpaytypelist = new REQUESTPAY_PAYTYPEBLL().GetREQUESTPAY_PAYTYPEByTypeID(type_id);//获取请款单类型对应付款信息表信息
                if (requestpaytypelist != null)
                {
                    resultModel.resultData = requestpaytypelist;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        /// <summary>
        /// Deletes by type_id; code "1" only when the BLL returns a positive value, so a type_id
        /// that matches no rows gives "0" and not an error.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_PAYTYPEQuery RemoveREQUESTPAY_PAYTYPE(int type_id)
        {
            REQUESTPAY_PAYTYPEQuery resultModel = new REQUESTPAY_PAYTYPEQuery();
            REQUESTPAY_PAYTYPEBLL requestpaytypebll = new REQUESTPAY_PAYTYPEBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "RemoveREQUESTPAY_PAYTYPE:type_id=" + type_id);
                if (requestpaytypebll.RemoveREQUESTPAY_PAYTYPE(type_id) > 0)//删除请款单类型对应付款信息表信息
                {
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        #endregion

        #region  警工间付款信息表
        /// <summary>
        /// Returns payment-info rows filtered by obj_ids, partnerb_unit and a date_b/date_e range;
        /// the log line records only the method name, so none of these inputs is logged.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public JGJ_PAY_INFOList GetJGJ_PAYINFOLIST(string obj_ids, string partnerb_unit,string date_b,string date_e)
        {
            JGJ_PAY_INFOList resultModel = new JGJ_PAY_INFOList();
            JGJ_PAY_INFOBLL payinfobll= new JGJ_PAY_INFOBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetJGJ_PAYINFOLIST");
                List<JGJ_PAY_INFOEntity> entlist = payinfobll.GetAllJGJ_PAYINFO(obj_ids, partnerb_unit, date_b, date_e);
                // Only a null list gives code "0"; an empty result still returns code "1".
                if (entlist != null)//获取警工间付款信息表信息
                {
                    resultModel.resultData = entlist;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        #endregion

        #region 请款单扣回信息表
        /// <summary>
        /// Takes no filter and returns whatever list the BLL's GetAllREQUESTPAY_WITHHOLDList
        /// yields, so the size of the response depends entirely on that query.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTPAY_WITHHOLDList GetAllREQUESTPAY_WITHHOLDList()
        {
            REQUESTPAY_WITHHOLDList resultModel = new REQUESTPAY_WITHHOLDList();
            REQUESTPAY_WITHHOLDBLL withBLL = new REQUESTPAY_WITHHOLDBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    resultModel.resultCode = "-1";
                    resultModel.resultMsg = msg;
                    return resultModel;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllREQUESTPAY_WITHHOLDList");
                List<REQUESTPAY_WITHHOLDEntity> entlist = withBLL.GetAllREQUESTPAY_WITHHOLDList();
                // As in the other list methods, an empty list gives code "1" and only null gives
                // "0".
                if (entlist != null)//获取请款单扣回信息表信息
                {
                    resultModel.resultData = entlist;
                    resultModel.resultCode = "1";
                }
                else
                {
                    resultModel.resultCode = "0";
                }
                resultModel.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                resultModel.resultCode = "-1";
            }
            return resultModel;
        }
        #endregion
    }
}
