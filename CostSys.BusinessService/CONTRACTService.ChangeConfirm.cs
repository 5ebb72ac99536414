/*
 * Exposes contract change details, confirmation flows and change records as SOAP web methods that
 * wrap CHANGE_DETAILBLL, CONFIRM_FLOWBLL and CHANGEBLL. Each method checks the costHeader SOAP
 * header through IsValid with a ref message, logs the call with its arguments, delegates to the
 * business layer and reports through a string resultCode: 1 for success, 0 for no data, no
 * affected rows or a refusal, -1 for a header failure or a caught exception. The paged
 * CONFIRM_FLOW query takes the same filters as its COUNT query plus pageIndex and pageSize.
 * Removing confirmation flows checks every record's K2_FLAG before anything is deleted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL;
using CostSys.Common.BLL.CONTRACT;

namespace CostSys.BusinessService
{
    /// <summary>
    /// CONTRACTService 的摘要说明
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region CHANGE_DETAIL
        /// <summary>
        /// 获取CHANGE_DETAIL列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGE_DETAILList GetAllCHANGE_DETAILList()
        {
            // The result object is created before the try so that the early header-failure return
            // and the catch block both return this same instance.
            CHANGE_DETAILList retVal = new CHANGE_DETAILList();
            CHANGE_DETAILBLL bll = new CHANGE_DETAILBLL();
            try
            {
                string message = "";
                // The validator receives message by ref, so it starts as an empty string and is
                // replaced by IsValid when validation fails; that text is returned with code -1
                // and no business call is made.
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllCHANGE_DETAILList");
                List<CHANGE_DETAILEntity> list = bll.GetAllCHANGE_DETAILList();
                // A null list gives code 0; an empty but non-null list still gives code 1 with no
                // rows.
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                // resultMsg is cleared on both outcomes, but the catch block only sets the code,
                // so after an exception resultMsg keeps its earlier value.
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception goes to the log and is swallowed, so the caller sees only code -1.
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据ID获取CHANGE_DETAIL
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGE_DETAILList GetCHANGE_DETAILByID(int glide_no)
        {
            CHANGE_DETAILList retVal = new CHANGE_DETAILList();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGE_DETAILByID:传入参数glide_no=" + glide_no.ToString());
                // The single entity from GetCHANGE_DETAILByID is wrapped in a new one-element
                // list, so the list below is never null: when no record matches, the list holds
                // one null element and the code is still 1. Callers have to test that element
                // rather than the code.
                List<CHANGE_DETAILEntity> list = new List<CHANGE_DETAILEntity>();
                list.Add(new CHANGE_DETAILBLL().GetCHANGE_DETAILByID(glide_no));
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据合同变更ID获取CHANGE_DETAIL
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGE_DETAILList2 GetCHANGE_DETAILByCID(int contract_change_id)
        {
            CHANGE_DETAILList2 retVal = new CHANGE_DETAILList2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGE_DETAILByCID:传入参数contract_change_id=" + contract_change_id.ToString());
                // This query returns the CHANGE_DETAILEntity2 shape in a CHANGE_DETAILList2,
                // unlike the ID lookup above, and keeps the usual null-means-0 rule.
                List<CHANGE_DETAILEntity2> list = new CHANGE_DETAILBLL().GetCHANGE_DETAILByCID(contract_change_id);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 删除CHANGE_DETAIL
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGE_DETAILQuery RemoveCHANGE_DETAIL(string glide_nos)
        {
            CHANGE_DETAILQuery retVal = new CHANGE_DETAILQuery();
            CHANGE_DETAILBLL bll = new CHANGE_DETAILBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveCHANGE_DETAIL:传入参数glide_nos=" + glide_nos);
                // glide_nos is split on commas only, with no trimming or removal of empty pieces,
                // so "12,15" becomes "12" and "15"; a null argument throws here and gives -1.
                // Nothing is checked per record before removal, unlike RemoveCONFIRM_FLOW.
                List<string> cancel_nos_list = glide_nos.Split(',').ToList();

                // A positive affected-row count gives code 1; zero gives code 0 without an
                // exception.
                if (bll.RemoveCHANGE_DETAIL(cancel_nos_list) > 0)
                {
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 添加或编辑CHANGE_DETAIL
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGE_DETAILQuery UpdateCHANGE_DETAIL(CHANGE_DETAILEntity entity)
        {
            CHANGE_DETAILQuery retVal = new CHANGE_DETAILQuery();
            CHANGE_DETAILBLL bll = new CHANGE_DETAILBLL();

            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                // output starts at 0 and is filled by the business layer through ref; it is
                // returned as resultData only when the update reports affected rows, otherwise
                // only code 0 is sent.
                int output = 0;
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateCHANGE_DETAIL:传入参数entity=" + entity);
                if (bll.UpdateCHANGE_DETAIL(entity, ref output) > 0)
                {
                    retVal.resultCode = "1";
                    retVal.resultData = output;
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }
        #endregion
        #region CONFIRM_FLOW
        /// <summary>
        /// 获取CONFIRM_FLOW列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList GetAllCONFIRM_FLOWList()
        {
            CONFIRM_FLOWList retVal = new CONFIRM_FLOWList();
            CONFIRM_FLOWBLL bll = new CONFIRM_FLOWBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllCONFIRM_FLOWList");
                // Same null-means-0 rule as the CHANGE_DETAIL list query above.
                List<CONFIRM_FLOWEntity> list = bll.GetAllCONFIRM_FLOWList();
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据ID获取CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList GetCONFIRM_FLOWByID(int contract_confirm_id)
        {
            CONFIRM_FLOWList retVal = new CONFIRM_FLOWList();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByID:传入参数contract_confirm_id=" + contract_confirm_id.ToString());
                List<CONFIRM_FLOWEntity> list = new List<CONFIRM_FLOWEntity>();
                // As in GetCHANGE_DETAILByID, the entity is wrapped in a fresh list, so the null
                // check always passes and an unmatched ID returns code 1 with a single null
                // element.
                list.Add(new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByID(contract_confirm_id));
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据实体ID和ID获取CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList2 GetCONFIRM_FLOWBy_ID(int obj_id, int contract_confirm_id)
        {
            CONFIRM_FLOWList2 retVal = new CONFIRM_FLOWList2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWBy_ID:传入参数contract_confirm_id=" + contract_confirm_id.ToString());
                // Both obj_id and contract_confirm_id are passed to the business layer; only
                // contract_confirm_id appears in the log entry.
                List<CONFIRM_FLOWEntity2> list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWBy_ID(obj_id, contract_confirm_id);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据合同变更ID获取CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList2 GetCONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id)
        {
            CONFIRM_FLOWList2 retVal = new CONFIRM_FLOWList2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByID:传入参数obj_id=" + obj_id.ToString() + "&contract_change_display_id=" + contract_change_display_id + "&contact_display_id=" + contact_display_id + "&partnerb_unit=" + partnerb_unit + "&contract_display_id=" + contract_display_id + "&confrim_display_id=" + confrim_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                // obj_id is an int and every other filter is a string passed through unchanged;
                // how empty or null strings act as filters is decided by CONFIRM_FLOWBLL.
                List<CONFIRM_FLOWEntity2> list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByCID(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据合同变更ID获取CONFIRM_FLOW-分页
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList2 GetCONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id, int pageIndex, int pageSize)
        {
            CONFIRM_FLOWList2 retVal = new CONFIRM_FLOWList2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByID_FY:传入参数obj_id=" + obj_id.ToString() + "&contract_change_display_id=" + contract_change_display_id + "&contact_display_id=" + contact_display_id + "&partnerb_unit=" + partnerb_unit + "&contract_display_id=" + contract_display_id + "&confrim_display_id=" + confrim_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                // pageIndex and pageSize go straight to the business layer; whether pages start at
                // 0 or 1 and what sizes are allowed is not checked here.
                List<CONFIRM_FLOWEntity2> list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id, pageIndex, pageSize);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据合同变更ID获取CONFIRM_FLOW-COUNT
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWQuery2 GetCONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contact_display_id, string partnerb_unit, string contract_display_id, string confrim_display_id, string wf_state, string user_id)
        {
            CONFIRM_FLOWQuery2 retVal = new CONFIRM_FLOWQuery2();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByID_COUNT:传入参数obj_id=" + obj_id.ToString() + "&contract_change_display_id=" + contract_change_display_id + "&contact_display_id=" + contact_display_id + "&partnerb_unit=" + partnerb_unit + "&contract_display_id=" + contract_display_id + "&confrim_display_id=" + confrim_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                int list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByCID_COUNT(obj_id, contract_change_display_id, contact_display_id, partnerb_unit, contract_display_id, confrim_display_id, wf_state, user_id);
                // Only a positive count is returned, with code 1; a count of zero gives code 0 and
                // leaves resultData at its default, so a caller reading code 0 gets no number.
                if (list > 0)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据实体ID和类型获取CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList3 GetCONFIRM_FLOWByOTID(int obj_id, int type)
        {
            CONFIRM_FLOWList3 retVal = new CONFIRM_FLOWList3();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByOTID:传入参数obj_id=" + obj_id.ToString() + "&type=" + type.ToString());
                // type is passed through as an int without range checks; the list is returned in
                // the CONFIRM_FLOWEntity3 shape.
                List<CONFIRM_FLOWEntity3> list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByOTID(obj_id, type);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据实体ID和类型获取CONFIRM_FLOW（费用）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWList3 GetCONFIRM_FLOWByOTID_isFEE(int obj_id, int type)
        {
            CONFIRM_FLOWList3 retVal = new CONFIRM_FLOWList3();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_FLOWByOTID:传入参数obj_id=" + obj_id.ToString() + "&type=" + type.ToString());
                // Same arguments and flow as GetCONFIRM_FLOWByOTID but backed by
                // GetCONFIRM_FLOWByOTID_isFEE; the log entry uses the GetCONFIRM_FLOWByOTID text,
                // so log lines alone do not separate the two.
                List<CONFIRM_FLOWEntity3> list = new CONFIRM_FLOWBLL().GetCONFIRM_FLOWByOTID_isFEE(obj_id, type);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 删除CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWQuery RemoveCONFIRM_FLOW(string contract_confirm_ids)
        {
            CONFIRM_FLOWQuery retVal = new CONFIRM_FLOWQuery();
            CONFIRM_FLOWBLL bll = new CONFIRM_FLOWBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveCONFIRM_FLOW:传入参数contract_confirm_ids=" + contract_confirm_ids);
                // The ID string is split on commas only; an empty piece, such as one left by a
                // trailing comma, makes int.Parse throw in the loop below and ends in -1.
                List<string> cancel_nos_list = contract_confirm_ids.Split(',').ToList();
                
                // Every record is loaded and checked before any removal; a K2_FLAG other than "0"
                // stops the loop with a refusal message and code 0. Example: for "3,8" where
                // record 8 has K2_FLAG "1", neither 3 nor 8 is removed.
                foreach (string c in cancel_nos_list)
                {
                    // A non-numeric ID or a null entity throws here, ending in code -1 with
                    // nothing removed.
                    CONFIRM_FLOWEntity entity = bll.GetCONFIRM_FLOWByID(int.Parse(c));
                    if (entity.K2_FLAG != "0")
                    {
                        retVal.resultMsg = "您无权删除该记录。";
                        retVal.resultCode = "0";
                        break;
                    }
                }
                // An empty resultMsg is the signal that no record was refused; this relies on a
                // fresh CONFIRM_FLOWQuery holding a null or empty resultMsg, since the
                // header-passed path never sets it before the loop.
                if(string.IsNullOrEmpty(retVal.resultMsg))
                {
                    if (bll.RemoveCONFIRM_FLOW(cancel_nos_list) > 0)
                    {
                        retVal.resultCode = "1";
                    }
                    else
                    {
                        retVal.resultCode = "0";
                    }
                    retVal.resultMsg = string.Empty;
                }                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 添加或编辑CONFIRM_FLOW
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONFIRM_FLOWQuery UpdateCONFIRM_FLOW(CONFIRM_FLOWEntity entity)
        {
            CONFIRM_FLOWQuery retVal = new CONFIRM_FLOWQuery();
            CONFIRM_FLOWBLL bll = new CONFIRM_FLOWBLL();

            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                // output starts at 0 and receives the value the business layer writes through ref;
                // it is returned as resultData only on a positive affected-row count.
                int output = 0;
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateCONFIRM_FLOW:传入参数entity=" + entity);
                if (bll.UpdateCONFIRM_FLOW(entity, ref output) > 0)
                {
                    retVal.resultCode = "1";
                    retVal.resultData = output;
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }
        #endregion


        #region CHANGE
        /// <summary>
        /// 获取CHANGE列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGEList GetAllCHANGEList()
        {
            CHANGEList retVal = new CHANGEList();
            CHANGEBLL bll = new CHANGEBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllCHANGEList");
                // Same null-means-0 rule as the other list queries in this class.
                List<CHANGEEntity> list = bll.GetAllCHANGEList();
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据实体ID、合同变更唯一编号、合同状态、流程状态获取CHANGE
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGEList2 GetCHANGEByOID(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            CHANGEList2 retVal = new CHANGEList2();
            CHANGEBLL bll = new CHANGEBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGEByOID:传入参数obj_id=" + obj_id.ToString() + "&contract_change_display_id=" + contract_change_display_id + "&remark=" + remark + "&contract_change_type=" + contract_change_type + "&wf_state=" + wf_state + "&user_id=" + user_id);
                // All six filters, including user_id as a string, are passed through unchanged;
                // how empty strings filter is up to CHANGEBLL.
                List<CHANGEEntity2> list = bll.GetCHANGEByOID(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id);
                if (list != null)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }

        /// <summary>
        /// 根据实体ID、合同变更唯一编号、合同状态、流程状态获取CHANGE-COUNT
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CHANGEQuery2 GetCHANGEByOID_COUNT(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id)
        {
            CHANGEQuery2 retVal = new CHANGEQuery2();
            CHANGEBLL bll = new CHANGEBLL();
            try
            {
                string message = "";
                if (!costHeader.IsValid(ref message))
                {
                    retVal.resultCode = "-1";
                    retVal.resultMsg = message;
                    return retVal;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGEByOID_COUNT:传入参数obj_id=" + obj_id.ToString() + "&contract_change_display_id=" + contract_change_display_id + "&remark=" + remark + "&contract_change_type=" + contract_change_type + "&wf_state=" + wf_state + "&user_id=" + user_id);
                int list = bll.GetCHANGEByOID_COUNT(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id);
                // Any non-zero count gives code 1 here, whereas GetCONFIRM_FLOWByCID_COUNT
                // requires a count above zero; a count of zero gives code 0 with no resultData.
                if (list != 0)
                {
                    retVal.resultData = list;
                    retVal.resultCode = "1";
                }
                else
                {
                    retVal.resultCode = "0";
                }
                retVal.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                retVal.resultCode = "-1";
            }
            return retVal;
        }


        #endregion
    }
}
