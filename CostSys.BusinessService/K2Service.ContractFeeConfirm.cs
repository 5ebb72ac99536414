/*
 * Exposes SOAP web methods that submit or return contract records and fee-confirmation records,
 * plus a helper that rewrites cost-plan totals after a contract change. Each web method first
 * checks the costHeader SOAP header, logs the call, loads the record by id and may rewrite its
 * GH_FLAG and K2_FLAG through the matching BLL. The submit methods then call SendMessage_new and
 * ApprovalSubmitContractByID or ApprovalSubmitFEE_CONFIRM_FLOWByID, and only when that call
 * answers resultCode "1" do they set the matching REQUEST row to STATE "2" with a timestamp. The
 * return methods undo a submission only for the project's COST_MANAGE user, removing plan rows and
 * updating REQUEST state. Callers get "-1" for a bad header or any exception, "0" for a refused
 * action and "1" otherwise, usually with the record's flags in flagEntity. ApprovalContract_change
 * sums CURR_PLAN_SUM per PRO_PLAN_ID over three groups of plan rows and writes each sum through
 * COST_PLANBLL.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.S;
using CostSys.Common.BLL.WORKFLOW;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using CostSys.Common.BLL.COST;
using CostSys.Business.Entities.COST;
using CostSys.Common.BLL.MID;
using CostSys.Common.BLL.PRO;

namespace CostSys.BusinessService
{
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 2015-03-04媒介 合同审批
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <param name="user_id">配置人ID</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitContract_BFJ(int contract_id, int user_id, string menu_type)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL bll_req = new REQUESTBLL();
            INFOBLL bll_info = new INFOBLL();
            PLANBLL bll_plan = new PLANBLL();
            CURR_BILLNOBLL bll_bill = new CURR_BILLNOBLL();
            OBJBLL bll_obj = new OBJBLL();
            CONTACT_FLOWBLL bll_cf = new CONTACT_FLOWBLL();
            FEE_CONFIRM_FLOWBLL bll_fee = new FEE_CONFIRM_FLOWBLL();
            ACCOUNT_FLOWBLL bll_account = new ACCOUNT_FLOWBLL();
            int i = 0;
            try
            {
                string msg = "";
                // costHeader is the header bound by the SoapHeader attribute; when IsValid fails,
                // msg carries its reason and the method answers "-1" before reading or writing any
                // record.
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContract_BFJ:" + "传入参数contract_id=" + contract_id + "&user_id=" + user_id);
                // If either lookup returns null, the property access throws and the catch answers
                // "-1", so a bad contract_id never reaches the update.
                INFOEntity info = bll_info.GetINFOByCID(contract_id);
                OBJEntity entity_obj = bll_obj.GetOBJByID(info.OBJ_ID);

                bool is_admit = false;
                bool is_new = true;
                // This path does not look at the current GH_FLAG or at plan totals: it sets
                // GH_FLAG to "3" and saves it before the alert and the submission call. Execution
                // then continues into the is_admit branch below.
                info.GH_FLAG = "3";
                bll_info.UpdateINFO(info, ref i);
                is_admit = true;
                is_new = false;
                if (is_admit)
                {
                    // Re-reads the contract through a new INFOBLL after the save so
                    // SendMessage_new gets the stored OBJ_ID; a null result only skips the alert,
                    // not the submission.
                    INFOEntity info2 = new INFOBLL().GetINFOByCID(contract_id);
                    if (info2 != null)
                    {
                        string msg2 = string.Empty;
                        // The log entry is written only when SendMessage_new returns true; msg2
                        // holds the text it passed back by ref.
                        if (SendMessage_new(info2.OBJ_ID, contract_id, ref msg2))
                        {
                            LogHelper.WriteLog(typeof(BASService), "发送合同预警:" + "传入参数contract_id=" + contract_id + "；报警信息:" + msg2);
                        }
                    }
                    // The submission result replaces query, so its resultCode and resultMsg become
                    // this method's answer.
                    query = ApprovalSubmitContractByID(info.CONTRACT_ID);
                    if (query.resultCode == "1")
                    {
                        REQUESTBLL bll_r = new REQUESTBLL();
                        REQUESTEntity entity_r = new REQUESTEntity();
                        // "0" is the same type code that ApprovalReturnContract passes to
                        // RemovePLANByCID and UpdateStateByRID; fee confirmations use "2" instead.
                        entity_r = bll_r.GetREQUESTByRID(info.CONTRACT_ID, "0");
                        if (entity_r != null)
                        {
                            entity_r.STATE = "2";
                            // CURR_TIME is stored as a 14-digit local-time string, year first, so
                            // string order matches time order.
                            entity_r.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                            int j = 0;
                            bll_r.UpdateREQUEST(entity_r, ref j);
                        }
                    }
                    // Re-reads the contract so the returned flags show whatever the submission
                    // call wrote, not the copy changed above.
                    info = bll_info.GetINFOByCID(contract_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";
                    info = bll_info.GetINFOByCID(contract_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing contract or project, is logged and answered
                // as "-1" with no resultMsg and no flagEntity.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }


        /// <summary>
        /// 合同切换负责人审核
        /// </summary>
        /// <param name="contract_id"></param>
        public void ApprovalContract_change(int contract_id)
        {
            // Not marked as a web method: no header check, no logging and no try/catch, so a
            // missing contract or a BLL exception reaches the caller.
            INFOBLL bll_info = new INFOBLL();
            CONTACT_FLOWBLL bll_ContactFlow = new CONTACT_FLOWBLL();
            FEE_CONFIRM_FLOWBLL bll_FeeConfirmFlow = new FEE_CONFIRM_FLOWBLL();
            INFOEntity info = bll_info.GetINFOByCID(contract_id);

            // Does work only when CHANGE_FLAG is "1" and K2_FLAG is "2"; in any other state the
            // method returns without writing.
            if (info.CHANGE_FLAG == "1" && info.K2_FLAG == "2")
            {
                // Each dictionary maps PRO_PLAN_ID to a summed CURR_PLAN_SUM. dic_plan_old comes
                // from confirmations with K2_FLAG "2" and GH_FLAG "2", dic_plan2_old from those
                // with K2_FLAG "1" and GH_FLAG other than "3", and dic_plan_new from the
                // contract's flow records.
                Dictionary<int, double> dic_plan_old = new Dictionary<int, double>();
                Dictionary<int, double> dic_plan2_old = new Dictionary<int, double>();
                Dictionary<int, double> dic_plan_new = new Dictionary<int, double>();

                List<FEE_CONFIRM_FLOWEntity2> list_fee_confirm_flow = bll_FeeConfirmFlow.GetFEE_CONFIRM_FLOWByC_ID(info.CONTRACT_ID);

                if (list_fee_confirm_flow != null && list_fee_confirm_flow.Count > 0)
                {
                    //已审核费用确认单
                    List<FEE_CONFIRM_FLOWEntity2> list_fee_confirm_flow_checked = list_fee_confirm_flow.Where(p => p.K2_FLAG == "2" && p.GH_FLAG == "2").ToList();
                    // A confirmation that matches neither filter, such as K2_FLAG "2" with GH_FLAG
                    // "1", adds to no dictionary.
                    if (list_fee_confirm_flow_checked != null && list_fee_confirm_flow_checked.Count > 0)
                    {
                        foreach (FEE_CONFIRM_FLOWEntity2 item_fee_confirm_flow in list_fee_confirm_flow_checked)
                        {
                            PLANBLL bll_plan = new PLANBLL();
                            // Type code "2" selects fee-confirmation plan rows, limited to the
                            // contract's project OBJ_ID.
                            List<PLANEntity3> list_plan = bll_plan.GetPLANByCID_new(item_fee_confirm_flow.FEE_CONFIRM_ID, "2", info.OBJ_ID);
                            if (list_plan != null && list_plan.Count > 0)
                            {
                                foreach (PLANEntity3 item_plan in list_plan)
                                {
                                    // Rows for the same plan id are summed across all
                                    // confirmations: (PRO_PLAN_ID 7, 100.0) and (7, 50.5) give
                                    // dic_plan_old[7] = 150.5.
                                    if (dic_plan_old.ContainsKey(item_plan.PRO_PLAN_ID))
                                    {
                                        dic_plan_old[item_plan.PRO_PLAN_ID] += item_plan.CURR_PLAN_SUM;
                                    }
                                    else
                                    {
                                        dic_plan_old.Add(item_plan.PRO_PLAN_ID, item_plan.CURR_PLAN_SUM);
                                    }
                                }
                            }
                        }
                    }

                    //待审核费用确认单
                    List<FEE_CONFIRM_FLOWEntity2> list_fee_confirm_flow_un_checked = list_fee_confirm_flow.Where(p => p.K2_FLAG == "1" && p.GH_FLAG != "3").ToList();
                    if (list_fee_confirm_flow_un_checked != null && list_fee_confirm_flow_un_checked.Count > 0)
                    {
                        foreach (FEE_CONFIRM_FLOWEntity2 item_fee_confirm_flow in list_fee_confirm_flow_un_checked)
                        {
                            PLANBLL bll_plan = new PLANBLL();
                            List<PLANEntity3> list_plan = bll_plan.GetPLANByCID_new(item_fee_confirm_flow.FEE_CONFIRM_ID, "2", info.OBJ_ID);
                            if (list_plan != null && list_plan.Count > 0)
                            {
                                foreach (PLANEntity3 item_plan in list_plan)
                                {
                                    if (dic_plan2_old.ContainsKey(item_plan.PRO_PLAN_ID))
                                    {
                                        dic_plan2_old[item_plan.PRO_PLAN_ID] += item_plan.CURR_PLAN_SUM;
                                    }
                                    else
                                    {
                                        dic_plan2_old.Add(item_plan.PRO_PLAN_ID, item_plan.CURR_PLAN_SUM);
                                    }
                                }
                            }
                        }
                    }
                }

                //合同        
                List<CONTACT_FLOWEntity> list_contact_flow = bll_ContactFlow.GetCONTACT_FLOWByC_ID(info.CONTRACT_ID);
                if (list_contact_flow != null && list_contact_flow.Count > 0)
                {
                    foreach (CONTACT_FLOWEntity item_contact_flow in list_contact_flow)
                    {
                        PLANBLL bll_plan = new PLANBLL();
                        // Type code "1" selects the contract-flow plan rows, so these sums are
                        // kept apart from both confirmation groups.
                        List<PLANEntity3> list_plan = bll_plan.GetPLANByCID_new(item_contact_flow.CONTACT_ID, "1", info.OBJ_ID);
                        if (list_plan != null && list_plan.Count > 0)
                        {
                            foreach (PLANEntity3 item_plan in list_plan)
                            {
                                if (dic_plan_new.ContainsKey(item_plan.PRO_PLAN_ID))
                                {
                                    dic_plan_new[item_plan.PRO_PLAN_ID] += item_plan.CURR_PLAN_SUM;
                                }
                                else
                                {
                                    dic_plan_new.Add(item_plan.PRO_PLAN_ID, item_plan.CURR_PLAN_SUM);
                                }
                            }
                        }
                    }
                }

                //更改金额数据
                foreach (KeyValuePair<int, double> dic_item in dic_plan2_old)
                {
                    COST_PLANBLL bll_cp = new COST_PLANBLL();
                    // Each group fills one of the three middle amount slots with its sum, leaves
                    // the other two at 0, and passes the sum again as the last argument. For
                    // example, dic_plan2_old[7] = 150.5 becomes (7, 150.5, 0, 0, 150.5).
                    bll_cp.UpdateCOST_PLANByYT_ID(dic_item.Key, dic_item.Value, 0, 0, dic_item.Value);
                }
                // A plan id found in several groups gets one call per group, in the order pending,
                // approved, then contract.
                foreach (KeyValuePair<int, double> dic_item in dic_plan_old)
                {
                    COST_PLANBLL bll_cp = new COST_PLANBLL();
                    bll_cp.UpdateCOST_PLANByYT_ID(dic_item.Key, 0, dic_item.Value, 0, dic_item.Value);
                }
                foreach (KeyValuePair<int, double> dic_item in dic_plan_new)
                {
                    COST_PLANBLL bll_cp = new COST_PLANBLL();
                    bll_cp.UpdateCOST_PLANByYT_ID(dic_item.Key, 0, 0, dic_item.Value, dic_item.Value);
                }
            }
        }

        /// <summary>
        /// 2015-03-09媒介 合同合批表退回
        /// </summary>
        /// <param name="contract_id">合同ID</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalReturnContract(int contract_id, int user_id)
        {
            REQUESTQuery query = new REQUESTQuery();
            INFOBLL bll_info = new INFOBLL();
            OBJBLL bll_obj = new OBJBLL();
            int i = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalReturnContract:" + "传入参数contract_id=" + contract_id + "&user_id=" + user_id);
                // A null contract or project throws here, and the catch answers "-1".
                INFOEntity info = bll_info.GetINFOByCID(contract_id);
                OBJEntity entity_obj = bll_obj.GetOBJByID(info.OBJ_ID);
                // A return is allowed only when GH_FLAG is "1", K2_FLAG is "0" and user_id equals
                // the project's COST_MANAGE. Any other case answers "0" and writes nothing. A
                // contract left at GH_FLAG "3" by ApprovalSubmitContract_BFJ fails this test while
                // it keeps that value.
                if (info.GH_FLAG == "1" && info.K2_FLAG == "0" && entity_obj.COST_MANAGE == user_id)
                {
                    PLANBLL bll_plan = new PLANBLL();
                    // Plan rows for type "0" are removed before both flags are reset to "0", so a
                    // later submit starts with no split amounts.
                    bll_plan.RemovePLANByCID(contract_id, "0");
                    info.GH_FLAG = "0";
                    info.K2_FLAG = "0";
                    bll_info.UpdateINFO(info, ref i);
                    REQUESTBLL bll_r = new REQUESTBLL();
                    // Passes "3" and the contract type code "0" to UpdateStateByRID for this
                    // contract id.
                    bll_r.UpdateStateByRID(info.CONTRACT_ID, "3", "0");
                    query.resultCode = "1";
                    query.resultMsg = "退回成功。";
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "无法退回。";
                }
                // The flags come from the copy in memory, not from a re-read: both "0" after a
                // return, and the loaded values after a refusal.
                FLAGEntity entity_flag = new FLAGEntity();
                entity_flag.gh_flag = info.GH_FLAG;
                entity_flag.k2_flag = info.K2_FLAG;
                query.flagEntity = entity_flag;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            // A single return after the catch means an exception answers "-1" without flagEntity.
            return query;
        }

        /// <summary>
        /// 2015-03-05媒介 费用确认单合批流程
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitFeeConfirmFlow(int fee_confirm_id, int user_id)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL bll_req = new REQUESTBLL();
            FEE_CONFIRM_FLOWBLL bll_info = new FEE_CONFIRM_FLOWBLL();
            PLANBLL bll_plan = new PLANBLL();
            CURR_BILLNOBLL bll_bill = new CURR_BILLNOBLL();            
            OBJBLL bll_obj = new OBJBLL();

            int i = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeConfirmFlow:" + "传入参数fee_confirm_id=" + fee_confirm_id + "&user_id=" + user_id);
                // A null confirmation or project throws on the next property access, and the catch
                // answers "-1".
                FEE_CONFIRM_FLOWEntity info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);

                //当前单据所对应的项目的“启用计划进行控制”的值
                OBJEntity entity_obj = bll_obj.GetOBJByID(info.OBJ_ID);

                // is_admit decides whether the record goes to SendMessage_new and
                // ApprovalSubmitFEE_CONFIRM_FLOWByID. is_new decides whether the REQUEST row is
                // updated after a successful submission.
                bool is_admit = false;
                bool is_new = true;
                // From GH_FLAG "0": with ENABLE_PLAN "1", the record moves to "1" and the method
                // answers "1" without submitting, so amounts can be split before the next call.
                // Otherwise it jumps to "3" and is submitted with is_new false.
                if (info.GH_FLAG == "0")
                {
                    if (entity_obj.ENABLE_PLAN == "1")
                    {
                        info.GH_FLAG = "1";
                        bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                    }
                    else
                    {
                        info.GH_FLAG = "3";
                        bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                        is_admit = true;
                        is_new = false;
                    }
                }
                else if (info.GH_FLAG == "1")
                {
                    //检查是否匹配计划包
                    var plan_sum = Math.Round(bll_plan.GetPLANSUMByCID(fee_confirm_id, "2") + new ACCOUNT_FLOWBLL().GetMidAccountSumByCID(fee_confirm_id, "2", info.OBJ_ID), 2);
                    
                    if (plan_sum == info.CONFIRM_FEE)
                    {
                        info.GH_FLAG = "2";
                        // When K2_FLAG is already "2", GH_FLAG "2" is saved twice, first with
                        // K2_FLAG "6" and then with "2" again. is_admit stays false, so there is
                        // no submission and the method answers "1".
                        if (info.K2_FLAG == "2")
                        {
                            info.K2_FLAG = "6";
                            bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                            info.K2_FLAG = "2";
                            bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                        }
                        else
                        {
                            // Otherwise GH_FLAG "2" is saved and the record is submitted with
                            // is_new still true, so a successful call also updates the REQUEST
                            // row.
                            bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                            is_admit = true;
                        }
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return query;
                    }
                }
                else
                {
                    // For any other GH_FLAG, such as "2" or "3", the record is resubmitted only
                    // when K2_FLAG is "0". Otherwise the method answers "0" and writes nothing.
                    if (info.K2_FLAG == "0")
                    {
                        is_admit = true;
                    }
                    else
                    {
                        query.resultCode = "0";
                        query.resultMsg = "当前单据已提交审核！";
                        return query;
                    }
                }

                if (is_admit)
                {
                    FEE_CONFIRM_FLOWEntity info2 = new FEE_CONFIRM_FLOWBLL().GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    if (info2 != null)
                    {                        
                        string msg2=string.Empty;
                        // As in the contract path, the alert text is logged only when
                        // SendMessage_new returns true.
                        if (SendMessage_new(info2.OBJ_ID, fee_confirm_id, ref msg2))
                        {
                            LogHelper.WriteLog(typeof(BASService), "发送费用确认单预警:" + "传入参数fee_confirm_id=" + fee_confirm_id+"；报警信息:"+msg2);
                        }
                        
                    }
                    query = ApprovalSubmitFEE_CONFIRM_FLOWByID(info.FEE_CONFIRM_ID);
                    if (query.resultCode == "1")
                    {
                        // is_new is false only on the ENABLE_PLAN-off path from GH_FLAG "0", so
                        // that path submits without touching the REQUEST row.
                        if (is_new)
                        {
                            REQUESTBLL bll_r = new REQUESTBLL();                            
                            REQUESTEntity entity_r = new REQUESTEntity();
                            // Type code "2" selects the fee-confirmation request row, matching the
                            // code ApprovalReturnFeeConfirmFlow passes.
                            entity_r = bll_r.GetREQUESTByRID(info.FEE_CONFIRM_ID, "2");
                            if (entity_r != null)
                            {
                                entity_r.STATE = "2";
                                entity_r.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                int j = 0;
                                bll_r.UpdateREQUEST(entity_r, ref j);
                            }
                        }
                    }
                    // Re-reads the confirmation so the returned flags include any change made by
                    // the submission call.
                    info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
                else
                {
                    // Reached after the "0" to "1" move or the double save: answers "1" with an
                    // empty message and the re-read flags.
                    query.resultCode = "1";
                    query.resultMsg = "";
                    info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
            }
            catch (Exception ex)
            {
                // Exceptions answer "-1" without a message or flags, as in the other web methods.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 2015-03-05媒介 费用确认单合批流程
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalSubmitFeeConfirmFlow_BFJ(int fee_confirm_id, int user_id)
        {
            REQUESTQuery query = new REQUESTQuery();
            REQUESTBLL bll_req = new REQUESTBLL();
            FEE_CONFIRM_FLOWBLL bll_info = new FEE_CONFIRM_FLOWBLL();
            PLANBLL bll_plan = new PLANBLL();
            CURR_BILLNOBLL bll_bill = new CURR_BILLNOBLL();
            OBJBLL bll_obj = new OBJBLL();

            int i = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeConfirmFlow_BFJ:" + "传入参数fee_confirm_id=" + fee_confirm_id + "&user_id=" + user_id);
                FEE_CONFIRM_FLOWEntity info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);

                //当前单据所对应的项目的“启用计划进行控制”的值
                OBJEntity entity_obj = bll_obj.GetOBJByID(info.OBJ_ID);

                bool is_admit = false;
                bool is_new = true;
                // No flag checks and no plan-sum match: GH_FLAG is set to "3", saved and
                // submitted. Unlike the ENABLE_PLAN-off path of ApprovalSubmitFeeConfirmFlow,
                // which also sets "3", this path updates the REQUEST row whenever the submission
                // answers "1".
                info.GH_FLAG = "3";
                bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                is_admit = true;
                is_new = false;

                if (is_admit)
                {
                    FEE_CONFIRM_FLOWEntity info2 = new FEE_CONFIRM_FLOWBLL().GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    if (info2 != null)
                    {
                        string msg2 = string.Empty;
                        // The alert goes out before submission, and a false return from
                        // SendMessage_new only skips the log entry.
                        if (SendMessage_new(info2.OBJ_ID, fee_confirm_id, ref msg2))
                        {
                            LogHelper.WriteLog(typeof(BASService), "发送费用确认单预警:" + "传入参数fee_confirm_id=" + fee_confirm_id + "；报警信息:" + msg2);
                        }

                    }
                    query = ApprovalSubmitFEE_CONFIRM_FLOWByID(info.FEE_CONFIRM_ID);
                    if (query.resultCode == "1")
                    {
                            REQUESTBLL bll_r = new REQUESTBLL();
                            REQUESTEntity entity_r = new REQUESTEntity();
                            // Looks up the type "2" request row; a null result skips the state
                            // update without changing the answer.
                            entity_r = bll_r.GetREQUESTByRID(info.FEE_CONFIRM_ID, "2");
                            if (entity_r != null)
                            {
                                entity_r.STATE = "2";
                                entity_r.CURR_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
                                int j = 0;
                                bll_r.UpdateREQUEST(entity_r, ref j);
                            }
                    }
                    // Re-reads the confirmation so flagEntity shows the stored flags after
                    // submission.
                    info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
                else
                {
                    query.resultCode = "1";
                    query.resultMsg = "";
                    info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                    FLAGEntity entity_flag = new FLAGEntity();
                    entity_flag.gh_flag = info.GH_FLAG;
                    entity_flag.k2_flag = info.K2_FLAG;
                    query.flagEntity = entity_flag;
                    return query;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
                return query;
            }
        }

        /// <summary>
        /// 2015-03-09媒介 费用确认单退回
        /// </summary>
        /// <param name="fee_confirm_id">费用确认单ID</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public REQUESTQuery ApprovalReturnFeeConfirmFlow(int fee_confirm_id, int user_id)
        {
            REQUESTQuery query = new REQUESTQuery();
            FEE_CONFIRM_FLOWBLL bll_info = new FEE_CONFIRM_FLOWBLL();
            OBJBLL bll_obj = new OBJBLL();
            int i = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用ApprovalReturnFeeConfirmFlow:" + "传入参数fee_confirm_id=" + fee_confirm_id + "&user_id=" + user_id);
                // A null confirmation or project throws on the next access, and the catch answers
                // "-1".
                FEE_CONFIRM_FLOWEntity info = bll_info.GetFEE_CONFIRM_FLOWByID(fee_confirm_id);
                OBJEntity entity_obj = bll_obj.GetOBJByID(info.OBJ_ID);
                // Uses the same rule as ApprovalReturnContract: GH_FLAG "1", K2_FLAG "0" and the
                // project's COST_MANAGE user. A record at GH_FLAG "2" or "3" cannot be returned
                // here.
                if (info.GH_FLAG == "1" && info.K2_FLAG == "0" && entity_obj.COST_MANAGE == user_id)
                {
                    PLANBLL bll_plan = new PLANBLL();
                    // Removing the type "2" plan rows clears what the plan-sum check counted.
                    // After the reset to GH_FLAG "0", the next submit goes through the ENABLE_PLAN
                    // test again.
                    bll_plan.RemovePLANByCID(fee_confirm_id, "2");
                    info.GH_FLAG = "0";
                    info.K2_FLAG = "0";
                    bll_info.UpdateFEE_CONFIRM_FLOW(info, ref i);
                    REQUESTBLL bll_r = new REQUESTBLL();
                    // Passes "3" and the fee-confirmation type code "2" to UpdateStateByRID for
                    // this record's id.
                    bll_r.UpdateStateByRID(info.FEE_CONFIRM_ID, "3", "2");
                    query.resultCode = "1";
                    query.resultMsg = "退回成功。";
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "无法退回。";
                }
                // Flags come from the copy in memory: both "0" after a return, or the loaded
                // values after a refusal.
                FLAGEntity entity_flag = new FLAGEntity();
                entity_flag.gh_flag = info.GH_FLAG;
                entity_flag.k2_flag = info.K2_FLAG;
                query.flagEntity = entity_flag;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }
    }
}
