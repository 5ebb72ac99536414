/*
 * Exposes SOAP web methods for plan (清单) type updates, pay plans (请拨款计划) and their flow status
 * records (CONTACT_FLOW). Each method first checks the caller's `costHeader` SOAP header and
 * returns resultCode "-1" with the header's error text if it fails. Otherwise it logs the call,
 * hands its arguments to a BLL object, and wraps the outcome in a result envelope. The envelope
 * uses "1" for success, "0" for no data or no affected rows, and "-1" for any caught exception.
 * UpdatePLANByType is the exception to this plain pass-through: before it writes anything, it
 * validates plan amounts against cost-control rules and re-splits cost plans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using CostSys.Business.Entities.BAS;
using Newtonsoft.Json.Linq;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using PLANQuery = CostSys.Business.Entities.CONTRACT.PLANQuery;
using PLANEntity = CostSys.Business.Entities.CONTRACT.PLANEntity;

namespace CostSys.BusinessService
{
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        /// <summary>
        /// 修改工程量清单类型
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PLANQuery UpdatePLANByType(List<PLANEntity2> list)
        {
            // Result envelope; resultMsg doubles as a flag: once a validation pass writes a
            // message into it, the later re-split and update steps are skipped.
            PLANQuery entity = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            // One BLL per source kind that can own a plan row: contract info, contact flow, fee
            // confirmation and fee approval. The remaining BLLs read cost-control settings and
            // plan accounts, and look up account names for the error message.
            CostSys.Common.BLL.CONTRACT.INFOBLL bllinfo = new CostSys.Common.BLL.CONTRACT.INFOBLL();
            CostSys.Common.BLL.CONTRACT.CONTACT_FLOWBLL bllcontact = new CostSys.Common.BLL.CONTRACT.CONTACT_FLOWBLL();
            CostSys.Common.BLL.CONTRACT.FEE_CONFIRM_FLOWBLL bllfee = new CostSys.Common.BLL.CONTRACT.FEE_CONFIRM_FLOWBLL();
            CostSys.Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL bllfeeapp = new CostSys.Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL();
            CostSys.Common.BLL.PRO.CONTRACT_PLAN_ACCOUNTBLL bllpro = new CostSys.Common.BLL.PRO.CONTRACT_PLAN_ACCOUNTBLL();
            CostSys.Common.BLL.PRO.COST_CONTROLBLL bllcon = new CostSys.Common.BLL.PRO.COST_CONTROLBLL();
            CostSys.Common.BLL.BAS.YT_ACCOUNTBLL ytbll = new CostSys.Common.BLL.BAS.YT_ACCOUNTBLL();
            try
            {
                String err = String.Empty;
                // Header validation comes before any logging or database work; on failure, err
                // carries the reason back to the caller in resultMsg.
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                // Concatenating a List<T> into a string yields its type name, so this log line
                // records that a list was passed but not its items.
                LogHelper.WriteLog(typeof(CONTRACTService), "调用UpdatePLANByType:传入参数list=" + list);
                // First pass only validates; nothing is written here. The loop runs to the end
                // even after a failure, so if several items exceed their limits, the message from
                // the last one is what gets returned.
                foreach (PLANEntity2 eitem in list)
                {
                    // Only rows with GLIDE_NO 0 are checked. Rows with any other GLIDE_NO skip
                    // validation and go straight to the update.
                    if (eitem.GLIDE_NO == 0)//GLIDE_NO=0,清单类型
                    {
                        // For any SOURCE_FLAG other than "0" to "3", obj_id stays 0 and contentity
                        // stays this freshly built entity rather than null, so the block below
                        // still runs with those values.
                        int obj_id = 0;//合同对象ID
                        CostSys.Business.Entities.PRO.COST_CONTROLEntity contentity = new CostSys.Business.Entities.PRO.COST_CONTROLEntity();
                        // SOURCE_FLAG "0": CONTRACT_ID is looked up as a contract, and its OBJ_ID
                        // selects the cost-control row for this PRO_PLAN_ID.
                        if (eitem.SOURCE_FLAG == "0")
                        {
                            CostSys.Business.Entities.CONTRACT.INFOEntity infoe = bllinfo.GetINFOByCID(eitem.CONTRACT_ID);
                            obj_id = infoe.OBJ_ID;
                            contentity = bllcon.GetCOST_CONTROLByOPID(eitem.PRO_PLAN_ID, infoe.OBJ_ID);
                        }
                        // SOURCE_FLAG "1": CONTRACT_ID is treated as a contact-flow ID instead.
                        if (eitem.SOURCE_FLAG == "1")
                        {
                            CostSys.Business.Entities.CONTRACT.CONTACT_FLOWEntity flowe = bllcontact.GetCONTACT_FLOWByID(eitem.CONTRACT_ID);
                            obj_id = flowe.OBJ_ID;
                            contentity = bllcon.GetCOST_CONTROLByOPID(eitem.PRO_PLAN_ID, flowe.OBJ_ID);
                        }
                        // SOURCE_FLAG "2": CONTRACT_ID is treated as a fee-confirmation flow ID.
                        // These same items are re-split in the second pass below.
                        if (eitem.SOURCE_FLAG == "2")
                        {
                            CostSys.Business.Entities.CONTRACT.FEE_CONFIRM_FLOWEntity feee = bllfee.GetFEE_CONFIRM_FLOWByID(eitem.CONTRACT_ID);
                            obj_id = feee.OBJ_ID;
                            contentity = bllcon.GetCOST_CONTROLByOPID(eitem.PRO_PLAN_ID, feee.OBJ_ID);
                        }
                        // SOURCE_FLAG "3": the fee-approval ID is used. When it is 0, it falls
                        // back to CONTRACT_ID.
                        if (eitem.SOURCE_FLAG == "3")
                        {
                            if (eitem.FEE_APPROVAL_ID == 0)
                            {
                                // This assignment changes the caller's item in place. The changed
                                // FEE_APPROVAL_ID therefore travels into
                                // bll.UpdatePLANByType(list) at the end.
                                eitem.FEE_APPROVAL_ID = eitem.CONTRACT_ID;//收发文无合同id
                            }
                            CostSys.Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity feee = bllfeeapp.GetFEE_APPROVAL_FLOWByID(eitem.FEE_APPROVAL_ID);
                            obj_id = feee.OBJ_ID;
                            contentity = bllcon.GetCOST_CONTROLByOPID(eitem.PRO_PLAN_ID, feee.OBJ_ID);
                        }
                        // A null result from GetCOST_CONTROLByOPID skips the check entirely, so
                        // items with no cost-control row pass validation.
                        if (contentity != null)
                        {
                            // Takes the first plan account matching this plan and object. It is
                            // null when none match, and then no limit is enforced.
                            CostSys.Business.Entities.PRO.CONTRACT_PLAN_ACCOUNTEntity conaccyuan = bllpro.GetCONTRACT_PLAN_ACCOUNTByPCPA_ID(eitem.PRO_PLAN_ID, obj_id).FirstOrDefault();
                            // The amount limit only applies when CONTROL_TYPE is "2" and
                            // CONTROL_FLAG is "1"; any other combination passes without
                            // comparison.
                            if (contentity.CONTROL_TYPE == "2" && contentity.CONTROL_FLAG == "1")
                            {
                                if (conaccyuan != null)
                                {
                                    double PLAN_SUM = conaccyuan.COST_ACTIVE;//清单计算项目类型总额
                                    // Strict comparison: with COST_ACTIVE 100, a CURR_PLAN_SUM of
                                    // 100 passes and 100.01 fails.
                                    if (eitem.CURR_PLAN_SUM > PLAN_SUM)
                                    {
                                        // Looks up the account by the plan account's ACCOUNT_ID so
                                        // that the message can show the account and YT names in 【】
                                        // brackets.
                                        CostSys.Business.Entities.BAS.YT_ACCOUNTEntity yt = ytbll.GetYTACCOUNTByYTID(conaccyuan.ACCOUNT_ID);
                                        entity.resultMsg = "【" + yt.ACCOUNT_NAME + "-" + yt.YT_NAME + "】分解金额超出规划金额，请调整。";
                                        // resultCode "0" together with a non-empty resultMsg stops
                                        // both later passes. The database is left untouched and
                                        // this message is returned.
                                        entity.resultCode = "0";
                                    }
                                }
                            }

                        }
                    }
                }
                // Second pass runs only when every checked item passed. It happens before the plan
                // rows themselves are updated.
                if (String.IsNullOrEmpty(entity.resultMsg))
                {
                    foreach (PLANEntity2 eitem in list)
                    {
                        // Only GLIDE_NO 0 items from fee confirmations (SOURCE_FLAG "2") trigger a
                        // re-split of in-plan amounts.
                        if (eitem.GLIDE_NO == 0 && eitem.SOURCE_FLAG == "2")//费用确认要重新更新规划内金额
                        {
                            var feee = bllfee.GetFEE_CONFIRM_FLOWByID(eitem.CONTRACT_ID);
                            // Plans are fetched by the fee confirmation's CONTACT_ID, not by the
                            // item's CONTRACT_ID. Every plan under that contact is re-split, not
                            // just the item being changed.
                            List<PLANEntity> feelist = bll.GetAllPLANListByCID(feee.CONTACT_ID);
                            foreach (PLANEntity item in feelist)
                            {
                                // Each plan's PRO_PLAN_ID and CURR_PLAN_SUM, as read just above,
                                // are passed to SplitCOST_PLANByGC. A new COST_PLANBLL is built
                                // for every plan.
                                new CostSys.Common.BLL.PRO.COST_PLANBLL().SplitCOST_PLANByGC(item.PRO_PLAN_ID, item.CURR_PLAN_SUM);
                            }
                        }
                    }
                }

                // Reached with an empty resultMsg only if no item failed validation.
                if (String.IsNullOrEmpty(entity.resultMsg))
                {
                    // One BLL call updates the whole list. More than zero affected rows counts as
                    // success; zero rows gives "0".
                    if (bll.UpdatePLANByType(list) > 0)
                    {
                        entity.resultCode = "1";
                    }
                    else
                    {
                        entity.resultCode = "0";
                    }

                    // Cleared so that a successful or zero-row update always returns an empty
                    // message.
                    entity.resultMsg = String.Empty;
                }
            }
            catch (Exception err)
            {
                // Any exception in the validation, re-split or update steps ends here with
                // resultCode "-1". resultMsg keeps whatever a validation step had already put
                // there, which may be empty.
                LogHelper.WriteLog(typeof(CONTRACTService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 得到所有请拨款计划
        /// </summary>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANList GetAllPAY_PLANList()
        {
            // Returns every pay plan. Only a null list gives "0", so an empty list still returns
            // "1" with empty resultData.
            PAY_PLANList entity = new PAY_PLANList();
            PAY_PLANBLL bll = new PAY_PLANBLL();
            try
            {
                String err = String.Empty;
                // Same header gate as the other methods: "-1" and the header's error text, with no
                // logging and no data access.
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllPAY_PLANList");
                // No filter is applied; what the list contains depends wholly on
                // PAY_PLANBLL.GetAllPAY_PLANList.
                var list = bll.GetAllPAY_PLANList();
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                // resultMsg is set to empty on both the "1" and "0" paths; only a header failure
                // returns a message.
                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                // Errors are logged and turned into "-1"; no exception ever reaches the SOAP
                // caller from this method.
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按合同签订id获取请拨款计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANList GetPAY_PLANByCID2(int contract_id)
        {
            // Pay plans looked up by contract ID through the BLL's second by-contract query. As
            // with the other pay-plan getters, only null counts as "0".
            PAY_PLANList entity = new PAY_PLANList();
            PAY_PLANBLL bll = new PAY_PLANBLL();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAY_PLANByCID2:contract_id=" + contract_id);
                // contract_id is passed through unchecked, so 0 or a negative ID goes straight to
                // the BLL.
                var list = bll.GetPAY_PLANByCID2(contract_id);
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按请拨款ID获取请拨款计划
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANList GetPAY_PLANByID(int glide_no)
        {
            // Wraps the single pay plan found for glide_no in a one-item list, so that callers get
            // the same list envelope as the multi-row getters.
            PAY_PLANList entity = new PAY_PLANList();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAY_PLANByID:传入参数glide_no=" + glide_no);
                List<PAY_PLANEntity> list = new List<PAY_PLANEntity>();
                // Whatever GetPAY_PLANByID returns, including null, is added as the only element
                // of the list.
                list.Add(new PAY_PLANBLL().GetPAY_PLANByID(glide_no));
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按合同ID得到请拨款计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANList GetPAY_PLANByCID(int contract_id)
        {
            // Pay plans for one contract through GetPAY_PLANByCID; the list from the BLL is
            // returned as is.
            PAY_PLANList entity = new PAY_PLANList();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetPAY_PLANByCID:传入参数contract_id=" + contract_id);
                // A null list gives "0"; any non-null list, even an empty one, gives "1".
                List<PAY_PLANEntity> list = new PAY_PLANBLL().GetPAY_PLANByCID(contract_id);
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按项目获取请拨款计划列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public TZ_PAYPLANList GetTZ_PAY_PLANByOID(int obj_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string partnerB, string operName, string k2_time_b, string k2_time_e)
        {
            // Ledger-style pay-plan list (TZ_PAYPLANList) for one project. All seventeen string
            // filters are passed to the BLL in the same order, with no checks here.
            TZ_PAYPLANList entity = new TZ_PAYPLANList();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                // Only obj_id and contract_display_id are written to the log; the other filters
                // are passed on but not logged.
                LogHelper.WriteLog(typeof(BASService), "调用GetTZ_PAY_PLANByOID:传入参数obj_id=" + obj_id + ";contract_display_id=" + contract_display_id);
                List<TZ_PAYPLANEntity> list = new PAY_PLANBLL().GetTZ_PAY_PLANByOID(obj_id, contract_name, contract_display_id, contract_type, contract_sub_type, contract_nature, ismain, main_contract_id, contract_date_start, contract_date_end, wf_state, user_id, contract_flag, k2_flag, partnerB, operName, k2_time_b, k2_time_e);
                if (list != null)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 删除请拨款计划
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANQuery RemovePAY_PLAN(string glide_nos)
        {
            // Deletes pay plans whose GLIDE_NO values arrive as one comma-separated string.
            PAY_PLANQuery entity = new PAY_PLANQuery();
            PAY_PLANBLL bll = new PAY_PLANBLL();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemovePAY_PLAN:传入参数glide_nos=" + glide_nos);
                // For example, "3,5" becomes ["3","5"], while "" becomes a single empty entry. A
                // null glide_nos throws here and the catch block returns "-1".
                List<String> lid = glide_nos.Split(',').ToList();
                // Success means at least one row removed. If none of the IDs match, the result is
                // "0", not an error.
                if (bll.RemovePAY_PLAN(lid) > 0)
                {
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 修改请拨款计划
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public PAY_PLANQuery UpdatePAY_PLAN(PAY_PLANEntity entity)
        {
            // queryentity is the reply; the name entity is taken by the incoming pay plan.
            PAY_PLANQuery queryentity = new PAY_PLANQuery();
            PAY_PLANBLL bll = new PAY_PLANBLL();
            // Starts at 0 and is passed by ref, so on success resultData carries whatever GLIDE_NO
            // the BLL writes back.
            int glide_id = 0;
            try
            {

                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    queryentity.resultCode = "-1";
                    queryentity.resultMsg = err;
                    return queryentity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdatePAY_PLAN:传入参数entity=" + entity);

                // Whether this inserts or updates, and how glide_id is set, is decided inside
                // PAY_PLANBLL.UpdatePAY_PLAN.
                if (bll.UpdatePAY_PLAN(entity, ref glide_id) > 0)
                {
                    queryentity.resultCode = "1";
                    // resultData is only set on success. On "0" or "-1" the caller gets no
                    // glide_id.
                    queryentity.resultData = glide_id;
                }
                else
                {
                    queryentity.resultCode = "0";
                }

                queryentity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                queryentity.resultCode = "-1";
            }


            return queryentity;
        }

        /// <summary>
        /// 得到所有请拨款计划状态记录
        /// </summary>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList GetAllCONTACT_FLOWList()
        {
            // Returns every flow status record. Unlike the pay-plan getters, an empty list also
            // gives "0" here.
            CONTACT_FLOWList entity = new CONTACT_FLOWList();
            CONTACT_FLOWBLL bll = new CONTACT_FLOWBLL();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTACT_FLOWList");
                var list = bll.GetAllCONTACT_FLOWList();
                // Both null and zero rows count as no data, so resultData is only set when at
                // least one record exists.
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按流程ID获取请拨款计划状态记录
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList GetCONTACT_FLOWByID(int contact_id)
        {
            // Looks up one flow record by contact_id and wraps it in a one-item list for the list
            // envelope.
            CONTACT_FLOWList entity = new CONTACT_FLOWList();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByID:传入参数contact_id=" + contact_id);
                List<CONTACT_FLOWEntity> list = new List<CONTACT_FLOWEntity>();
                // The looked-up record is added as is, so the list holds exactly one element
                // whatever the BLL returns.
                list.Add(new CONTACT_FLOWBLL().GetCONTACT_FLOWByID(contact_id));
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 按流程ID获取请拨款计划状态记录2
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList2 GetCONTACT_FLOWByID2(int contact_id)
        {
            // Extended flow view (CONTACT_FLOWEntity2) for one contact_id. The BLL may return
            // several rows, and all of them are passed back.
            CONTACT_FLOWList2 entity = new CONTACT_FLOWList2();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByID2:传入参数contact_id=" + contact_id);
                List<CONTACT_FLOWEntity2> list = new CONTACT_FLOWBLL().GetCONTACT_FLOWByID2(contact_id);
                // Null or empty gives "0"; one or more rows gives "1".
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }

        /// <summary>
        /// 得到乙方的请拨款计划状态记录
        /// </summary>
        /// <param name="obj_id"></param>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList GetCONTACT_FLOWByUNITB(int obj_id, string unitb)
        {
            // Flow records for one project filtered by the party-B unit string unitb. The filter's
            // matching rule lives in the BLL.
            CONTACT_FLOWList entity = new CONTACT_FLOWList();
            CONTACT_FLOWBLL bll = new CONTACT_FLOWBLL();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }
                // Only unitb is logged; obj_id is passed to the BLL but not recorded.
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByUNITB，unitb=" + unitb);
                var list = bll.GetCONTACT_FLOWByUNITB(obj_id, unitb);
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }


        /// <summary>
        /// 按合同变更ID得到请拨款计划状态记录
        /// </summary>
        /// <param name="contract_id"></param>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList GetCONTACT_FLOWByCHANGE_ID(int contract_id)
        {
            // Flow records tied to a contract change, found through the change's contract_id.
            CONTACT_FLOWList entity = new CONTACT_FLOWList();
            CONTACT_FLOWBLL bll = new CONTACT_FLOWBLL();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByCHANGE_ID，contract_id=" + contract_id);
                // Null and empty results are both reported as "0".
                var list = bll.GetCONTACT_FLOWByCHANGE_ID(contract_id);
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }



        /// <summary>
        /// 按项目ID、合同编码、合同名称、乙方单位、备注、审核状态、阶段、用户ID获取请拨款计划状态记录
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList2 GetCONTACT_FLOWByOID(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // Unpaged search over flow records for a project, using seven string filters. The same
            // filters drive the _FY page query and the _COUNT total below, so the three give
            // consistent results only when called with identical arguments.
            CONTACT_FLOWList2 entity = new CONTACT_FLOWList2();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByOID:传入参数obj_id=" + obj_id + "&contact_display_id=" + contact_display_id + "&contract_display_id=" + contract_display_id + "&contract_change_id=" + contract_change_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id);

                // nature is passed to the BLL but is not among the logged parameters above.
                List<CONTACT_FLOWEntity2> list = new CONTACT_FLOWBLL().GetCONTACT_FLOWByOID(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id);
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }


        /// <summary>
        /// 按项目ID、合同编码、合同名称、乙方单位、备注、审核状态、阶段、用户ID获取请拨款计划状态记录（分页）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList2 GetCONTACT_FLOWByOID_FY(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id, int pageIndex, int pageSize)
        {
            // Paged form of GetCONTACT_FLOWByOID. pageIndex and pageSize are passed through
            // without bounds checks, and their base and meaning are set by the BLL.
            CONTACT_FLOWList2 entity = new CONTACT_FLOWList2();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByOID_FY:传入参数obj_id=" + obj_id + "&contact_display_id=" + contact_display_id + "&contract_display_id=" + contract_display_id + "&contract_change_id=" + contract_change_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id+"&nature="+nature);

                // An empty page, for example one past the last page, returns "0" rather than "1"
                // with no rows.
                List<CONTACT_FLOWEntity2> list = new CONTACT_FLOWBLL().GetCONTACT_FLOWByOID_FY(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature,  user_id, pageIndex, pageSize);
                if (list != null && list.Count > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }


        /// <summary>
        /// 按项目ID、合同编码、合同名称、乙方单位、备注、审核状态、阶段、用户ID获取请拨款计划状态记录（分页总数）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWQuery2 GetCONTACT_FLOWByOID_COUNT(int obj_id, string contact_display_id, string contract_display_id, string contract_change_id, string remark, string wf_state, string nature, string user_id)
        {
            // Total row count for the same filters as the paged query. It is meant to be paired
            // with GetCONTACT_FLOWByOID_FY to work out the number of pages.
            CONTACT_FLOWQuery2 entity = new CONTACT_FLOWQuery2();
            try
            {
                String err = String.Empty;
                if (!costHeader.IsValid(ref err))
                {
                    entity.resultCode = "-1";
                    entity.resultMsg = err;
                    return entity;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByOID_COUNT:传入参数obj_id=" + obj_id + "&contact_display_id=" + contact_display_id + "&contract_display_id=" + contract_display_id + "&contract_change_id=" + contract_change_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id);

                // Despite its name, list holds an int count, not a collection.
                int list = new CONTACT_FLOWBLL().GetCONTACT_FLOWByOID_COUNT(obj_id, contact_display_id, contract_display_id, contract_change_id, remark, wf_state, nature, user_id);
                // A count of 0 returns "0" with resultData unset, so callers must treat "0" as
                // zero matches, not as a failure.
                if (list > 0)
                {
                    entity.resultData = list;
                    entity.resultCode = "1";
                }
                else
                {
                    entity.resultCode = "0";
                }

                entity.resultMsg = String.Empty;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(typeof(BASService), err);
                entity.resultCode = "-1";
            }
            return entity;
        }
    }
}
