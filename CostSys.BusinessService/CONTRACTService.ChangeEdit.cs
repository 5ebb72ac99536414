/*
 * Exposes SOAP web methods for contract change records, confirmation sheets and contract info
 * records, and wraps each business-layer result in a response object with resultCode, resultMsg
 * and resultData. Every method runs the same steps in order: build the response, validate the
 * costHeader SOAP header, log the inputs, call a freshly created CHANGEBLL, CONFIRM_SUM_FLOWBLL or
 * INFOBLL, then set the code. The code is "-1" for a failed header check or any exception, "1" for
 * returned data or a positive count, and "0" otherwise. Both delete methods refuse the whole batch
 * unless every record's K2_FLAG is "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System.Web.SessionState;
using Newtonsoft.Json;

namespace CostSys.BusinessService
{
    /// <summary>
    /// CONTRACTService 的摘要说明
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region 查询变更合同返回适应客户端编写
        /// <summary>
        /// 查询变更合同返回适应客户端编写
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]

        public CHANGEList2 GetCHANGEByOID_FY(int obj_id, string contract_change_display_id, string remark, string contract_change_type, string wf_state, string user_id, string TSZT, string DATE_BEGIN, string DATE_END, string contract_id, int pageIndex, int pageSize)
        {
            // The response is created before the try so that the header-failure return, the normal
            // path and the catch block all fill and return this same instance.
            CHANGEList2 CHANGE = new CHANGEList2();
            // A new business object is created on each call, so nothing from one request's
            // business object carries over into the next.
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            try
            {
                string checkMsg = string.Empty;
                // IsValid reports its reason through the ref argument, and that text goes back to
                // the caller as resultMsg. When the check fails, the business layer is never
                // reached. Because the check runs inside the try, an exception from the check
                // itself also ends in the catch with code -1.
                if (!costHeader.IsValid(ref checkMsg))
                {
                    // "-1" serves both for a rejected header and for an exception. Only this
                    // header case fills resultMsg with a reason, so a client can tell the two
                    // apart by whether the message is non-empty.
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGEByOID_FY:传入参数obj_id=" + obj_id + "&contract_change_display_id=" + contract_change_display_id + "&remark=" + remark
                    + "&contract_change_type=" + contract_change_type + "&wf_state=" + wf_state + "&user_id=" + user_id);

                // All twelve filter and paging arguments go to the business layer exactly as
                // received. This method does no range checks of its own, so a zero or negative
                // pageIndex or pageSize, or a malformed DATE_BEGIN or DATE_END string, is left to
                // CHANGEBLL.
                List<CHANGEEntity2> changeList = CHANGEBLL.GetCHANGEByOID_FY(obj_id, contract_change_display_id, remark, contract_change_type, wf_state, user_id, TSZT, DATE_BEGIN, DATE_END, contract_id, pageIndex, pageSize);
                // Only a null list gives "0". An empty but non-null list still counts as success
                // and returns "1" with an empty resultData.
                if (changeList != null)
                {
                    CHANGE.resultData = changeList;
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                // This line runs after both branches, so a normal return always carries an empty
                // message. That differs from the header-failure path, which keeps the check text,
                // and from the catch path, which leaves the message as it was.
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                // The exception is written to the log and then swallowed. The caller receives only
                // code -1 and no error text, so the log is the only place where the cause of the
                // failure can be found.
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 查询变更合同
        /// <summary>
        /// 查询变更合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]

        public CHANGEList2 GetCHANGEByOID_TZ(int contract_id)
        {
            // This is the same query-and-wrap pattern as the paged change search, but the business
            // layer is given only a contract id.
            CHANGEList2 CHANGE = new CHANGEList2();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "GetCHANGEByOID_TZ:contract_id=" + contract_id);

                // The list from CHANGEBLL is passed on unchanged. A null result gives "0", and any
                // non-null list, even an empty one, gives "1".
                List<CHANGEEntity2> changeList = CHANGEBLL.GetCHANGEByOID_TZ(contract_id);
                if (changeList != null)
                {
                    CHANGE.resultData = changeList;
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion
        
        #region 查询变更合同
        /// <summary>
        /// 查询变更合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CHANGEList2 GetCHANGEByOCID(int obj_id,int contract_id)
        {
            // This is a change lookup by both an object id and a contract id. The response pattern
            // is the same as in the other list queries in this file.
            CHANGEList2 CHANGE = new CHANGEList2();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGEByOCID:传入参数obj_id=" + obj_id + "&contract_id=" + contract_id);

                // Both ids are forwarded exactly as given. Zero or negative ids are not rejected
                // here, so how they are treated depends on CHANGEBLL.
                List<CHANGEEntity2> changeList = CHANGEBLL.GetCHANGEByOCID(obj_id,contract_id);
                if (changeList != null)
                {
                    CHANGE.resultData = changeList;
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 查询变更合同
        /// <summary>
        /// 查询变更合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CHANGEList GetCHANGEByID(int contract_change_id)
        {
            // This operation fetches one change record by its id and returns it inside a list, so
            // that the response shape matches the CHANGEList type used by the list queries.
            CHANGEList CHANGE = new CHANGEList();
            
            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCHANGEByID:传入参数contract_change_id=" + contract_change_id);

                List<CHANGEEntity> changeList = new List<CHANGEEntity>();

                // The single entity from GetCHANGEByID is added to the list as returned, so on
                // success resultData holds exactly one element. Because the list is created
                // locally just above, the outcome turns on whether the lookup throws.
                changeList.Add(new CHANGEBLL().GetCHANGEByID(contract_change_id));
                if (changeList != null)
                {
                    CHANGE.resultData = changeList;
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 删除变更合同
        /// <summary>
        /// 删除变更合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CHANGEQuery RemoveCHANGE(string contract_change_ids)
        {
            // Deletion runs in two passes over the same id list. The first pass checks that every
            // record may be removed, and the second pass deletes them all in one business call
            // only if none was refused.
            CHANGEQuery CHANGE = new CHANGEQuery();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveCHANGE:传入参数contract_change_ids=" + contract_change_ids);


                // The ids arrive as a single comma-separated string. For example, "12,15" becomes
                // ["12","15"]. The pieces are kept exactly as split, with any spaces left in, and
                // this same list is later handed to CHANGEBLL.RemoveCHANGE.
                List<string> idArray = contract_change_ids.Split(new char[] { ',' }).ToList();
                foreach (string id in idArray)
                {
                    // Each piece must parse as an int. An input of "12,abc", or an empty input
                    // (which splits into one empty string), makes int.Parse throw. The catch then
                    // returns -1 and nothing is deleted. If the lookup returns null for an id,
                    // reading K2_FLAG throws in the same way.
                    var k2flag = CHANGEBLL.GetCHANGEByID(int.Parse(id)).K2_FLAG;
                    // Only records whose K2_FLAG is exactly the string "0" can be deleted. Any
                    // other value, including null, blocks the batch.
                    if (k2flag != "0")
                    {
                        CHANGE.resultMsg = "您无权删除该记录。";
                        CHANGE.resultCode = "0";
                        // Breaking at the first blocked record means no part of the batch is
                        // removed. For example, with "12,15" where record 15 has flag "1", neither
                        // 12 nor 15 is deleted, and the caller gets code "0" with the refusal
                        // message.
                        break;
                    }
                }

                // The refusal message set in the loop is the only signal that the check failed.
                // IsNullOrEmpty treats both a null and an empty initial resultMsg as "no
                // objection", so the message must stay unset up to this point for deletion to run.
                if (string.IsNullOrEmpty(CHANGE.resultMsg))
                {
                    // The whole id list is sent in one call. Any positive count returns "1", even
                    // when fewer rows were removed than ids were given. A count of zero returns
                    // "0".
                    if (CHANGEBLL.RemoveCHANGE(idArray) > 0)
                    {
                        CHANGE.resultCode = "1";
                    }
                    else
                    {
                        CHANGE.resultCode = "0";
                    }
                    CHANGE.resultMsg = string.Empty;
                }

            }
            catch (Exception error)
            {
                // Errors from parsing, the flag lookups or the delete itself all land here. If the
                // failure happens during the first pass, no deletion has been attempted.
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 变更合同修改
        /// <summary>
        /// 变更合同修改
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CHANGEQuery UpdateCHANGE(CHANGEEntity entity)
        {
            CHANGEQuery CHANGE = new CHANGEQuery();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            // newId starts at 0 and is read back only when the update reports a positive count, so
            // a failed update never puts this placeholder into resultData.
            int newId = 0;
            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateCHANGE:传入参数entity=" + entity);

                // The business call returns an affected-row count and writes a record id through
                // the ref argument. On success that id becomes resultData, which is how the client
                // learns the id of the record the business layer wrote.
                if (CHANGEBLL.UpdateCHANGE(entity, ref newId) > 0)
                {
                    CHANGE.resultCode = "1";
                    CHANGE.resultData = newId;
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 变更合同新增与修改
        /// <summary>
        /// 变更合同新增与修改
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]

        public CHANGEQuery UpdateCHANGE2(CHANGEEntity entity,List<CHANGE_DETAILEntity> list)
        {
            CHANGEQuery CHANGE = new CHANGEQuery();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();
            
            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateCHANGE:传入参数entity=" + entity);

                // This overload saves the change entity together with its CHANGE_DETAIL rows in
                // one business call. Unlike UpdateCHANGE it has no ref id, so on success the
                // client gets only code "1" and no resultData.
                if (CHANGEBLL.UpdateCHANGE(entity, list) > 0)
                {
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 生成合同执行状态
        /// <summary>
        /// 生成合同执行状态
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public CHANGEQuery GenerateContact(string strID)
        {
            CHANGEQuery CHANGE = new CHANGEQuery();
            CHANGEBLL CHANGEBLL = new CHANGEBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CHANGE.resultCode = "-1";
                    CHANGE.resultMsg = checkMsg;
                    return CHANGE;
                }
                
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GenerateContact:传入参数strID=" + strID);
                // strID is passed through as text without any parsing or splitting here, so its
                // format rules live entirely in CHANGEBLL.GenerateContact. A positive return gives
                // "1", and zero or a negative value gives "0".
                if (CHANGEBLL.GenerateContact(strID) > 0)
                {
                    CHANGE.resultCode = "1";
                }
                else
                {
                    CHANGE.resultCode = "0";
                }
                CHANGE.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CHANGE.resultCode = "-1";
            }
            return CHANGE;
        }

        #endregion

        #region 查询确认单
        /// <summary>
        /// 查询确认单
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CONFIRM_SUM_FLOWList GetAllCONFIRM_SUM_FLOWList()
        {
            CONFIRM_SUM_FLOWList CONFIRM_SUM_FLOW = new CONFIRM_SUM_FLOWList();
            CONFIRM_SUM_FLOWBLL CONFIRM_SUM_FLOWBLL = new CONFIRM_SUM_FLOWBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CONFIRM_SUM_FLOW.resultCode = "-1";
                    CONFIRM_SUM_FLOW.resultMsg = checkMsg;
                    return CONFIRM_SUM_FLOW;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllCONFIRM_SUM_FLOWList");

                // The full confirmation-sheet list is requested with no filter or paging. A null
                // result gives "0", and any non-null list gives "1".
                List<CONFIRM_SUM_FLOWEntity> CONFIRM_SUM_FLOWList = CONFIRM_SUM_FLOWBLL.GetAllCONFIRM_SUM_FLOWList();
                if (CONFIRM_SUM_FLOWList != null)
                {
                    CONFIRM_SUM_FLOW.resultData = CONFIRM_SUM_FLOWList;
                    CONFIRM_SUM_FLOW.resultCode = "1";
                }
                else
                {
                    CONFIRM_SUM_FLOW.resultCode = "0";
                }
                CONFIRM_SUM_FLOW.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CONFIRM_SUM_FLOW.resultCode = "-1";
            }
            return CONFIRM_SUM_FLOW;
        }

        #endregion

        #region 查询确认单
        /// <summary>
        /// 查询确认单
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CONFIRM_SUM_FLOWList GetCONFIRM_SUM_FLOWByID(int contract_confirm_sum_id)
        {
            CONFIRM_SUM_FLOWList CONFIRM_SUM_FLOW = new CONFIRM_SUM_FLOWList();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CONFIRM_SUM_FLOW.resultCode = "-1";
                    CONFIRM_SUM_FLOW.resultMsg = checkMsg;
                    return CONFIRM_SUM_FLOW;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetCONFIRM_SUM_FLOWByID:传入参数contract_confirm_sum_id=" + contract_confirm_sum_id);

                List<CONFIRM_SUM_FLOWEntity> CONFIRM_SUM_FLOWList = new List<CONFIRM_SUM_FLOWEntity>();

                // This is a single-record lookup wrapped in a one-element list, in the same way as
                // GetCHANGEByID, so that the response fits the list-based CONFIRM_SUM_FLOWList
                // type.
                CONFIRM_SUM_FLOWList.Add(new CONFIRM_SUM_FLOWBLL().GetCONFIRM_SUM_FLOWByID(contract_confirm_sum_id));
                if (CONFIRM_SUM_FLOWList != null)
                {
                    CONFIRM_SUM_FLOW.resultData = CONFIRM_SUM_FLOWList;
                    CONFIRM_SUM_FLOW.resultCode = "1";
                }
                else
                {
                    CONFIRM_SUM_FLOW.resultCode = "0";
                }
                CONFIRM_SUM_FLOW.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CONFIRM_SUM_FLOW.resultCode = "-1";
            }
            return CONFIRM_SUM_FLOW;
        }

        #endregion

        #region 删除确认单
        /// <summary>
        /// 删除确认单
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CONFIRM_SUM_FLOWQuery RemoveCONFIRM_SUM_FLOW(string contract_confirm_sum_ids)
        {
            CONFIRM_SUM_FLOWQuery CONFIRM_SUM_FLOW = new CONFIRM_SUM_FLOWQuery();
            CONFIRM_SUM_FLOWBLL CONFIRM_SUM_FLOWBLL = new CONFIRM_SUM_FLOWBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CONFIRM_SUM_FLOW.resultCode = "-1";
                    CONFIRM_SUM_FLOW.resultMsg = checkMsg;
                    return CONFIRM_SUM_FLOW;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用RemoveCONFIRM_SUM_FLOW:传入参数contract_confirm_sum_ids=" + contract_confirm_sum_ids);

                // This uses the same comma split and per-record K2_FLAG check as RemoveCHANGE.
                // Every id must parse as an int and every record must have flag "0" before the
                // single delete call runs.
                List<string> idArray = contract_confirm_sum_ids.Split(new char[] { ',' }).ToList();
                foreach (string id in idArray)
                {
                    // The flag is read through GetCONFIRM_SUM_FLOWByID, one lookup per id. A batch
                    // of n ids therefore costs n lookups before any deletion happens.
                    var k2Flag = CONFIRM_SUM_FLOWBLL.GetCONFIRM_SUM_FLOWByID(int.Parse(id)).K2_FLAG;
                    if (k2Flag != "0")
                    {
                        CONFIRM_SUM_FLOW.resultMsg = "您无权删除该记录。";
                        CONFIRM_SUM_FLOW.resultCode = "0";
                        break;
                    }
                }

                // Deletion proceeds only if the loop left the message null or empty. A refusal
                // keeps code "0" together with its message.
                if (string.IsNullOrEmpty(CONFIRM_SUM_FLOW.resultMsg))
                {
                    if (CONFIRM_SUM_FLOWBLL.RemoveCONFIRM_SUM_FLOW(idArray) > 0)
                    {
                        CONFIRM_SUM_FLOW.resultCode = "1";
                    }
                    else
                    {
                        CONFIRM_SUM_FLOW.resultCode = "0";
                    }
                    CONFIRM_SUM_FLOW.resultMsg = string.Empty;
                }


            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CONFIRM_SUM_FLOW.resultCode = "-1";
            }
            return CONFIRM_SUM_FLOW;
        }

        #endregion

        #region 确认单修改
        /// <summary>
        /// 确认单修改
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public CONFIRM_SUM_FLOWQuery UpdateCONFIRM_SUM_FLOW(CONFIRM_SUM_FLOWEntity entity)
        {
            CONFIRM_SUM_FLOWQuery CONFIRM_SUM_FLOW = new CONFIRM_SUM_FLOWQuery();
            CONFIRM_SUM_FLOWBLL CONFIRM_SUM_FLOWBLL = new CONFIRM_SUM_FLOWBLL();

            // As in UpdateCHANGE, newId is only an out-slot for the business layer. It is returned
            // to the caller only when the update count is positive.
            int newId = 0;
            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    CONFIRM_SUM_FLOW.resultCode = "-1";
                    CONFIRM_SUM_FLOW.resultMsg = checkMsg;
                    return CONFIRM_SUM_FLOW;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdateCONFIRM_SUM_FLOW:传入参数entity=" + entity);

                // On a positive count, the id written through the ref argument becomes resultData.
                // Otherwise the code is "0" and resultData is left unset.
                if (CONFIRM_SUM_FLOWBLL.UpdateCONFIRM_SUM_FLOW(entity, ref newId) > 0)
                {
                    CONFIRM_SUM_FLOW.resultCode = "1";
                    CONFIRM_SUM_FLOW.resultData = newId;
                }
                else
                {
                    CONFIRM_SUM_FLOW.resultCode = "0";
                }
                CONFIRM_SUM_FLOW.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                CONFIRM_SUM_FLOW.resultCode = "-1";
            }
            return CONFIRM_SUM_FLOW;
        }

        #endregion

        #region 查询收支合同清单
        /// <summary>
        /// 查询收支合同清单
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public INFOList GetAllINFOList()
        {
            INFOList INFO = new INFOList();
            INFOBLL INFOBLL = new INFOBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOList");

                // The entire contract info list is requested with no filter or paging, and the
                // list is returned as received.
                List<INFOEntity> INFOList = INFOBLL.GetAllINFOList();
                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion


        #region 查询收支合同
        /// <summary>
        /// 查询收支合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]

        public INFOList GetInfoByDisplayid(string contract_display_id)
        {
            INFOList INFO = new INFOList();
            INFOBLL INFOBLL = new INFOBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetInfoList");

                // contract_display_id is forwarded without a null or empty check, so how a missing
                // id is handled depends on INFOBLL. A null list gives "0", and any non-null list
                // gives "1".
                List<INFOEntity> INFOList = INFOBLL.GetInfoByDisplayid(contract_display_id);
                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion


        #region 查询收支合同
        /// <summary>
        /// 查询收支合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public INFOList3 GetAllINFOListByID(string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string contract_date_start, string contract_date_end, int obj_id)
        {
            INFOList3 INFO = new INFOList3();
            INFOBLL INFOBLL = new INFOBLL();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID:传入参数contract_name=" + contract_name + "&contract_display_id=" + contract_display_id + "&contract_type=" + contract_type
                    + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature + "&contract_date_start=" + contract_date_start + "&contract_date_end=" + contract_date_end + "&obj_id=" + obj_id);

                // All eight filters go through unchanged. The date bounds stay strings here, so
                // any parsing of them happens in the business layer, and an exception thrown there
                // ends in the catch with -1.
                List<INFOEntity3> INFOList = INFOBLL.GetAllINFOListByID(contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, contract_date_start, contract_date_end, obj_id);
                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion

        #region 获取收支合同信息
        /// <summary>
        /// 获取收支合同信息
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public INFOList4 GetINFOByID(int contract_id)
        {
            INFOList4 INFO = new INFOList4();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetINFOByID:传入参数contract_id=" + contract_id);

                // Even a single contract id yields a list of INFOEntity4, and that list is placed
                // in resultData as returned.
                List<INFOEntity4> INFOList = new INFOBLL().GetINFOByID(contract_id);
                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion

        #region 查询收支合同new
        /// <summary>
        /// 查询收支合同
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        
        public INFOList2 GetAllINFOListByID2(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "")
        {
            // Of the nineteen parameters, the last four are optional and default to the empty
            // string, so C# callers that omit them send "" rather than null.
            INFOList2 INFO = new INFOList2();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID2:传入参数obj_id=" + obj_id + "&contract_display_id=" + contract_display_id + "&contract_type=" + contract_type
                    + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id
                     + "&contract_date_start=" + contract_date_start + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag=" + contract_flag
                    + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);


                // Every filter, including the optional ones, is passed on unchanged and in
                // declaration order. The business layer is the only place the filters are
                // interpreted.
                List<INFOEntity2> INFOList = new INFOBLL().GetAllINFOListByID2(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag);

                // The number of returned rows is written to the log on each call, which lets a
                // slow or empty search be matched against its logged inputs.
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + INFOList.Count);


                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion

        #region 查询收支合同ispurchase
        /// <summary>
        /// 查询收支合同ispurchase
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]

        public INFOList2 GetAllINFOListByID_all(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag = "", string partnerB = "", string operName = "", string js_flag = "", string ispurchase = "")
        {
            INFOList2 INFO = new INFOList2();

            try
            {
                string checkMsg = string.Empty;
                if (!costHeader.IsValid(ref checkMsg))
                {
                    INFO.resultCode = "-1";
                    INFO.resultMsg = checkMsg;
                    return INFO;
                }

                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetAllINFOListByID_all:传入参数obj_id=" + obj_id + "&contract_display_id=" + contract_display_id + "&contract_type=" + contract_type
                    + "&contract_sub_type=" + contract_sub_type + "&contract_nature=" + contract_nature + "&ismain=" + ismain + "&main_contract_id=" + main_contract_id
                     + "&contract_date_start=" + contract_date_start + "&contract_date_end=" + contract_date_end + "&wf_state=" + wf_state + "&user_id=" + user_id + "&contract_flag=" + contract_flag
                    + "&k2_flag=" + k2_flag + "&qk_flag=" + qk_flag + "&parnterB_unit=" + partnerB + "&oper_name=" + operName + "&js_flag=" + js_flag);


                // This takes the same inputs as GetAllINFOListByID2, plus ispurchase, which is
                // forwarded as a twentieth argument to GetAllINFOListByID_ALL. The response
                // handling is identical.
                List<INFOEntity2> INFOList = new INFOBLL().GetAllINFOListByID_ALL(obj_id, company_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, qk_flag, partnerB, operName, js_flag, ispurchase);

                // As in GetAllINFOListByID2, the row count is logged right after the business call
                // returns and before the result code is chosen.
                LogHelper.WriteLog(typeof(CONTRACTService), "集合数量" + INFOList.Count);


                if (INFOList != null)
                {
                    INFO.resultData = INFOList;
                    INFO.resultCode = "1";
                }
                else
                {
                    INFO.resultCode = "0";
                }
                INFO.resultMsg = string.Empty;
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(typeof(CONTRACTService), error);
                // As in every method here, the exception is logged and reduced to code -1 with no
                // message for the caller.
                INFO.resultCode = "-1";
            }
            return INFO;
        }

        #endregion
    }
}
