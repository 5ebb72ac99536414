/*
 * Exposes contract plans, their account breakdown rows and cost accounts as SOAP web methods, each
 * a thin wrapper over one BLL call. Every method creates its result object, checks the costHeader
 * SOAP header with IsValid, logs the call and maps the BLL outcome onto resultCode. "1" means data
 * or a positive affected count. "0" means a null result, a non-positive count or a refused
 * business rule. "-1" means a failed header check or an exception. Exceptions are logged and
 * swallowed, so callers must read resultCode rather than expect a SOAP fault.
 */
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    /// <summary>
    /// PROService 的摘要说明
    /// </summary>
    public partial class PROService : WebService
    {

        #region PRO_CONTRACT_PLAN

        /// <summary>
        /// Looks up the contract plans of one accounting object id. SoapHeaderAttribute binds the
        /// incoming header to the costHeader member before the body runs, so the check below sees
        /// the values the caller sent.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANList GetCONTRACT_PLANByOID(int obj_id)
        {
            // Created outside the try so the catch block can still set a code on the same object
            // and return it.
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANList();
            // A fresh BLL is created for each call, so this method keeps nothing between requests.
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                // IsValid reports its reason through Msg. On failure that text is returned with
                // code "-1", before any logging or BLL call.
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                // Written only after the header check passes, so rejected calls leave no entry
                // from this line.
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLANByOID:传入参数obj_id=" + obj_id.ToString());
                var items = blObj.GetCONTRACT_PLANByOID(obj_id);
                // Only a null result maps to "0". An empty list is not null and is returned with
                // code "1".
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                // Cleared for both "1" and "0", so in this method a message only accompanies a
                // header rejection.
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged but its text is not copied into resultMsg, so the caller
                // gets code "-1" without detail.
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Returns every contract plan with no filter, using the same status mapping as
        /// GetCONTRACT_PLANByOID.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANList GetCONTRACT_PLANLst()
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANList();
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLANLst");
                var items = blObj.GetAllCONTRACT_PLANList();
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Filters by plan id instead of accounting object id; the rest of the flow is the same.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANList GetCONTRACT_PLANByPLANID(int plan_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANList();
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLANByPLANID:传入参数plan_id=" + plan_id.ToString());
                var items = blObj.GetCONTRACT_PLANByPLANID(plan_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Calls the BLL's GetCONTRACT_PLANByOID_DT for the object id and wraps its result like the
        /// other readers.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANList GetCONTRACT_PLANByOID_DT(int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANList();
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLANByOID_DT:传入参数obj_id=" + obj_id.ToString());
                var items = blObj.GetCONTRACT_PLANByOID_DT(obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Saves one contract plan and returns the id reported by the BLL, but only after the
        /// plan's accounting object passes the K2_FLAG check.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANQuery UpdateCONTRACT_PLAN(Business.Entities.PRO.CONTRACT_PLANEntity entity)
        {
            // The Query wrapper is used by the write methods; here its resultData receives the
            // saved id instead of a list.
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANQuery();
            var blObj = new CONTRACT_PLANBLL();
            // Used only to read the accounting object's K2_FLAG before saving.
            var objBll = new OBJBLL();
            // The BLL fills this through ref. It is copied to resultData only when the update
            // reports a positive count.
            int resId = 0;
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                // A null entity throws here when PLAN_ID is read, and the call ends in the catch
                // with code "-1".
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCONTRACT_PLAN:传入参数PLAN_ID=" + entity.PLAN_ID.ToString());
                // Any flag other than "2" blocks the save. For example, an object with K2_FLAG "1"
                // gets code "0" and the message asking for audit before import. If GetOBJByID
                // returned null, reading K2_FLAG would throw and the call would end with "-1".
                if (objBll.GetOBJByID(entity.OBJ_ID).K2_FLAG != "2")
                {
                    resultEntity.resultMsg = "该核算对象请先审核再导入。";
                    resultEntity.resultCode = "0";
                }
                // The message set above doubles as the stop signal, so the update runs only when
                // the flag check left no message.
                if (string.IsNullOrEmpty(resultEntity.resultMsg))
                {
                    // A positive return counts as success. Zero or a negative value gives code "0"
                    // and leaves resultData unset.
                    if (blObj.UpdateCONTRACT_PLAN(entity, ref resId) > 0)
                    {
                        resultEntity.resultCode = "1";
                        resultEntity.resultData = resId;
                    }
                    else
                    {
                        resultEntity.resultCode = "0";
                    }
                    resultEntity.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Deletes one contract plan by id, unless it has already been broken down into account
        /// rows.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANQuery RemoveCONTRACT_PLAN(int id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANQuery();
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCONTRACT_PLAN:传入参数id=" + id.ToString());
                // The plan id is matched against PCP_ID of the account rows, which finds the
                // breakdown rows that belong to this plan.
                var checkModel = new CONTRACT_PLAN_ACCOUNTBLL().GetCONTRACT_PLAN_ACCOUNTByPCP_ID(id);
                // A null list and an empty list both allow deletion. Any row at all returns code
                // "0" with the already-decomposed message before the BLL delete is reached.
                if (checkModel != null && checkModel.Count > 0)
                {
                    resultEntity.resultCode = "0";
                    resultEntity.resultMsg = "合约规划已分解，无法删除！";
                    return resultEntity;
                }
                if (string.IsNullOrEmpty(resultEntity.resultMsg))
                {
                    if (blObj.RemoveCONTRACT_PLAN(id) > 0)
                    {
                        resultEntity.resultCode = "1";
                    }
                    else
                    {
                        resultEntity.resultCode = "0";
                    }
                    resultEntity.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Passes the whole list to the BLL in one call. Success is judged only by the single
        /// returned count, not item by item.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLANQuery MergeCONTRACT_PLAN(List<Business.Entities.PRO.CONTRACT_PLANEntity> lst)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLANQuery();
            var blObj = new CONTRACT_PLANBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                // A null list throws on lst.Count and is reported as "-1". An empty list is still
                // handed to the BLL, and its returned count decides the code.
                LogHelper.WriteLog(typeof(PROService), "调用MergeCONTRACT_PLAN:传入参数count=" + lst.Count.ToString());
                if (string.IsNullOrEmpty(resultEntity.resultMsg))
                {
                    // A non-positive count yields "0" with no message, so the caller cannot tell
                    // which item was affected.
                    if (blObj.MergeCONTRACT_PLAN(lst) > 0)
                    {
                        resultEntity.resultCode = "1";
                    }
                    else
                    {
                        resultEntity.resultCode = "0";
                    }
                    resultEntity.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        #endregion

        #region PRO_CONTRACT_PLAN_ACCOUNT

        /// <summary>
        /// Returns the account rows of one contract plan, keyed by PCP_ID. RemoveCONTRACT_PLAN uses
        /// the same lookup to block deletion.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList GetCONTRACT_PLAN_ACCOUNTByPCP_ID(int pcp_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByPCP_ID:传入参数pcp_id=" + pcp_id.ToString());
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByPCP_ID(pcp_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Narrows the rows by both plan id and object id through the BLL's _DT method, using the
        /// same status mapping.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(int pcp_id, int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT:传入参数pcp_id=" + pcp_id.ToString());
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByPCP_ID_DT(pcp_id, obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Takes the same two keys as the _DT variant but calls a different BLL method, and its
        /// result goes into a CONTRACT_PLAN_ACCOUNTList1 wrapper.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1 GetCONTRACT_PLAN_ACCOUNTByPCPID(int pcp_id, int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByPCPID:传入参数pcp_id=" + pcp_id.ToString());
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByPCPID(pcp_id, obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Returns the account rows of one accounting object in the List1 wrapper.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1 GetCONTRACT_PLAN_ACCOUNTByOID(int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByOID:传入参数obj_id=" + obj_id.ToString());
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByOID(obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Another reader keyed by object id, backed by GetCONTRACT_PLAN_ACCOUNTByO_ID. It shares
        /// the wrapper type and the status mapping with GetCONTRACT_PLAN_ACCOUNTByOID.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1 GetCONTRACT_PLAN_ACCOUNTByO_ID(int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList1();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByO_ID:传入参数obj_id=" + obj_id.ToString());
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByO_ID(obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Looks up account rows by contract id together with a source flag string, which is passed
        /// to the BLL unchanged.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList GetCONTRACT_PLAN_ACCOUNTByCID_S(int contract_id, string source_flag)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTList();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                // A null source_flag concatenates as an empty string, so building the log text
                // does not fail on it.
                LogHelper.WriteLog(typeof(PROService), "调用GetCONTRACT_PLAN_ACCOUNTByCID_S:传入参数contract_id=" + contract_id.ToString() + ",source_flag=" + source_flag);
                var items = blObj.GetCONTRACT_PLAN_ACCOUNTByCID_S(contract_id, source_flag);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Saves one contract-plan account row after replacing its amounts with figures derived
        /// from the YT account of the same object and account.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTQuery UpdateCONTRACT_PLAN_ACCOUNT(Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTEntity entity)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTQuery();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            // Supplies the cost and change amounts that drive the sums recalculated below.
            var ytAccountBLL = new Common.BLL.BAS.YT_ACCOUNTBLL();
            var objBll = new OBJBLL();
            int resId = 0;
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCONTRACT_PLAN_ACCOUNT:传入参数ID=" + entity.ID.ToString());
                // OBJ_ID is a string on this entity and is parsed to int. A null or non-numeric
                // value throws, and the call returns "-1".
                var model = ytAccountBLL.GetYTACCOUNTByID(int.Parse(entity.OBJ_ID), entity.ACCOUNT_ID);
                // When no matching YT account is found, the entity's amounts are saved exactly as
                // sent.
                if (model != null)
                {
                    // PLAN_SUM is overwritten with cost plus change, whatever the client sent.
                    entity.PLAN_SUM = model.COST_SUM + model.CHANGE_SUM;
                    // A PLAN_ALL_SUM of zero is treated as not yet set. A non-zero value from the
                    // client is kept, and only PLAN_SUM is recomputed.
                    if (entity.PLAN_ALL_SUM == 0)
                    {
                        entity.PLAN_ALL_SUM = model.COST_SUM + model.CHANGE_SUM;
                        // This second lookup uses ACCOUNT_ID alone, without the object id.
                        var account = blObj.GetCONTRACT_PLAN_ACCOUNTByACCOUNT_ID(entity.ACCOUNT_ID);
                        if (account != null)
                        {
                            // Both sums are reduced by the amount already planned on the found
                            // row. For example, COST_SUM 1000 and CHANGE_SUM 200 give 1200. If the
                            // found row has PLAN_ALL_SUM 300, both PLAN_ALL_SUM and PLAN_SUM
                            // become 900.
                            entity.PLAN_ALL_SUM = entity.PLAN_ALL_SUM - account.PLAN_ALL_SUM;
                            entity.PLAN_SUM = entity.PLAN_SUM - account.PLAN_ALL_SUM;
                        }
                    }
                }
                if (string.IsNullOrEmpty(resultEntity.resultMsg))
                {
                    // Follows the same ref-id pattern as UpdateCONTRACT_PLAN: resId reaches
                    // resultData only on a positive count.
                    if (blObj.UpdateCONTRACT_PLAN_ACCOUNT(entity, ref resId) > 0)
                    {
                        resultEntity.resultCode = "1";
                        resultEntity.resultData = resId;
                    }
                    else
                    {
                        resultEntity.resultCode = "0";
                    }
                    resultEntity.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Deletes one account row by id. Unlike RemoveCONTRACT_PLAN, no dependency check runs
        /// before the BLL delete.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTQuery RemoveCONTRACT_PLAN_ACCOUNT(int id)
        {
            var resultEntity = new Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTQuery();
            var blObj = new CONTRACT_PLAN_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCONTRACT_PLAN_ACCOUNT:传入参数id=" + id.ToString());
                if (string.IsNullOrEmpty(resultEntity.resultMsg))
                {
                    if (blObj.RemoveCONTRACT_PLAN_ACCOUNT(id) > 0)
                    {
                        resultEntity.resultCode = "1";
                    }
                    else
                    {
                        resultEntity.resultCode = "0";
                    }
                    resultEntity.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        #endregion

        #region PRO_COST_ACCOUNT

        /// <summary>
        /// Returns all cost accounts with no filter.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.COST_ACCOUNTList GetAllCOST_ACCOUNTList()
        {
            var resultEntity = new Business.Entities.PRO.COST_ACCOUNTList();
            var blObj = new COST_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_ACCOUNTList");
                var items = blObj.GetAllCOST_ACCOUNTList();
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Returns the cost accounts of one accounting object in a COST_ACCOUNTList2 wrapper.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.COST_ACCOUNTList2 GetCOST_ACCOUNTByOID(int obj_id)
        {
            var resultEntity = new Business.Entities.PRO.COST_ACCOUNTList2();
            var blObj = new COST_ACCOUNTBLL();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_ACCOUNTByOID:传入参数obj_id=" + obj_id.ToString());
                var items = blObj.GetCOST_ACCOUNTByOID(obj_id);
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        /// <summary>
        /// Fetches a single cost account and returns it as a one-element list, so it fits the
        /// COST_ACCOUNTList shape.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("costHeader")]
        public Business.Entities.PRO.COST_ACCOUNTList GetCOST_ACCOUNTByID(int id)
        {
            var resultEntity = new Business.Entities.PRO.COST_ACCOUNTList();
            try
            {

                string Msg = string.Empty;
                if (!this.costHeader.IsValid(ref Msg))
                {
                    resultEntity.resultCode = "-1";
                    resultEntity.resultMsg = Msg;
                    return resultEntity;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_ACCOUNTByID:传入参数id=" + id.ToString());
                var items = new List<Business.Entities.PRO.COST_ACCOUNTEntity>();
                // The list is created here and is never null, so the reply carries code "1" and
                // exactly one element. That element is whatever GetCOST_ACCOUNTByID returned, null
                // included.
                items.Add(new COST_ACCOUNTBLL().GetCOST_ACCOUNTByID(id));
                if (items != null)
                {
                    resultEntity.resultData = items;
                    resultEntity.resultCode = "1";
                }
                else
                {
                    resultEntity.resultCode = "0";
                }
                resultEntity.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultEntity.resultCode = "-1";
            }
            return resultEntity;
        }

        #endregion
    }
}
