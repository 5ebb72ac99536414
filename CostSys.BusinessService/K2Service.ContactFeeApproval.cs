/*
 * Runs a submit-and-return workflow, as SOAP web methods, for contact-letter records and
 * fee-approval records. Two string flags on each record, GH_FLAG and K2_FLAG, drive it. Each
 * method validates the costHeader SOAP header, logs its inputs and loads the record and its cost
 * object, then picks a step from the flags. A submit either moves GH_FLAG forward, or calls
 * SendMessage_new and hands the record to ApprovalCONTACTByID or ApprovalFEE_APPROVAL_FLOWByID,
 * then sets the matching request row to STATE "2". A return clears the plan rows and resets both
 * flags to "0". The resultCode is "1" on success, "0" when refused and "-1" on header failure or
 * exception.
 */
using CostSys.Common.Utility.Funtion;
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    /// <summary>
    /// K2通讯服务接口
    /// </summary>
    public partial class K2Service : System.Web.Services.WebService
    {
        /// <summary>
        /// 费用审批流程退回
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalReturnFeeApproveFlow(int fee_approval_id, int user_id)
        {
            // Undoes a fee-approval submission. It is allowed only while GH_FLAG is "1", K2_FLAG
            // is "0" and the caller is the cost object's COST_MANAGE user; in any other case it
            // answers "0" and writes nothing. The flags it reports come from the in-memory model,
            // so on refusal they echo the stored values.
            Business.Entities.WORKFLOW.REQUESTQuery result = new CostSys.Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL bll = new Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            // Receives the affected-row count from each update call; the methods here never read
            // it back.
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                // IsValid checks the costHeader SOAP header bound by the SoapHeader attribute and
                // fills errMessage on failure. The method then returns "-1" before any lookup or
                // write takes place.
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalReturnFeeApproveFlow:传入参数fee_approval_id=" + fee_approval_id.ToString() + "&user_id=" + user_id.ToString());
                // If this lookup or the object lookup returns null, the next member access throws,
                // and the catch turns it into "-1" with no flags attached.
                Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                // Example: GH_FLAG "1", K2_FLAG "0", COST_MANAGE 17 and user_id 17 pass. Using
                // user_id 18, or K2_FLAG "2", gives "无法退回。" (cannot return) instead.
                if (model.GH_FLAG == "1" && model.K2_FLAG == "0" && objModel.COST_MANAGE == user_id)
                {
                    Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
                    // Removes the plan rows for this id under type code "3". The fee submit uses
                    // the same code when it sums plans and looks up its request row, so a
                    // resubmission starts with no split recorded.
                    planBLL.RemovePLANByCID(fee_approval_id, "3");
                    model.GH_FLAG = "0";
                    model.K2_FLAG = "0";
                    // Both flags go back to "0". The submit methods treat "0" as a fresh document,
                    // so the next submit enters the ENABLE_PLAN branch again.
                    bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                    Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                    // The third argument "3" matches the fee-approval type code. The contact
                    // return passes "1" in that position with the same middle argument "3".
                    requestBLL.UpdateStateByRID(model.FEE_APPROVAL_ID, "3", "3");

                    result.resultCode = "1";
                    result.resultMsg = "退回成功。";
                }
                else
                {
                    result.resultCode = "0";
                    result.resultMsg = "无法退回。";
                }
                // The flag pair is attached on both the success path and the refusal path. After
                // an exception, flagEntity stays unset.
                Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                flag.gh_flag = model.GH_FLAG;
                flag.k2_flag = model.K2_FLAG;
                result.flagEntity = flag;
            }
            catch (Exception ex)
            {
                // Any failure ends here, including a null record. resultMsg keeps whatever was set
                // before the exception, and updates already issued in the try block stay as they
                // were written.
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        /// <summary>
        /// 业主联系函提交
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitContactFlow(Int32 contact_id, Int32 user_id)
        {
            // Submits a contact letter. GH_FLAG "0" moves to "1" when the cost object has
            // ENABLE_PLAN "1", and the method returns without sending; otherwise it jumps to "3"
            // and sends. GH_FLAG "1" moves to "2" only once the split amounts add up to
            // ACCEPT_SUM. Any other GH_FLAG value sends only while K2_FLAG is still "0".
            Business.Entities.WORKFLOW.REQUESTQuery result = new Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.WORKFLOW.REQUESTBLL reqBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
            Common.BLL.CONTRACT.CONTACT_FLOWBLL bll = new Common.BLL.CONTRACT.CONTACT_FLOWBLL();
            Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
            Common.BLL.S.CURR_BILLNOBLL billNoBLL = new Common.BLL.S.CURR_BILLNOBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow:传入参数contact_id=" + contact_id.ToString() + "&user_id=" + user_id.ToString());
                Business.Entities.CONTRACT.CONTACT_FLOWEntity model = bll.GetCONTACT_FLOWByID(contact_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                // toSend decides whether the letter reaches ApprovalCONTACTByID. isFirst decides
                // whether the request row is then set to STATE "2"; it is cleared only on the
                // direct "0" to "3" path.
                bool toSend = false;
                bool isFirst = true;
                if (model.GH_FLAG == "0")
                {
                    // With plans enabled, the first submit only moves the letter into the split
                    // stage (GH_FLAG "1"). The caller gets "1" and has to submit again after
                    // splitting.
                    if (objModel.ENABLE_PLAN == "1")
                    {
                        model.GH_FLAG = "1";
                        bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                    }
                    else
                    {
                        // Without plans, the split stage is skipped: GH_FLAG jumps to "3" and the
                        // letter is sent at once. isFirst is set to false, so the request row is
                        // not touched afterwards.
                        model.GH_FLAG = "3";
                        bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                        toSend = true;
                        isFirst = false;
                    }
                }
                else if (model.GH_FLAG == "1")
                {
                    // On the second submit, this adds the plan amounts stored under type code "1"
                    // to the MID account amounts for this letter and its cost object.
                    double plan_sum = planBLL.GetPLANSUMByCID(contact_id, "1");
                    double mid_sum = new Common.BLL.MID.ACCOUNT_FLOWBLL().GetMidAccountSumByCID(contact_id, "1",model.OBJ_ID);
                    // Only the computed total is rounded to two decimals; ACCEPT_SUM is compared
                    // as stored. Example: 1200.004 + 299.999 = 1500.003, which rounds to 1500.00
                    // and matches ACCEPT_SUM 1500. A total of 1499.99 is refused with the
                    // amounts-not-yet-split message, and nothing is written.
                    if (Math.Round((plan_sum + mid_sum), 2) == model.ACCEPT_SUM)
                    {
                        model.GH_FLAG = "2";
                        // When K2_FLAG is already "2", the record is saved twice: first with
                        // K2_FLAG "6", then with "2". What ends up stored is GH_FLAG "2" and
                        // K2_FLAG "2". toSend stays false, so nothing is sent and the caller gets
                        // "1".
                        if (model.K2_FLAG == "2")
                        {
                            model.K2_FLAG = "6";
                            bll.UpdateCONTACT_FLOW(model, ref Effected_Rows); model.K2_FLAG = "2";
                            bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                        }
                        else
                        {
                            // Otherwise GH_FLAG "2" is saved and the letter goes on to be sent,
                            // with isFirst still true.
                            bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                            toSend = true;
                        }
                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return result;
                    }
                }
                else
                {
                    // For any other GH_FLAG, such as "2" or "3", the letter may be sent again only
                    // while K2_FLAG is "0". Otherwise the answer is "0" with "当前单据已提交审核！" (already
                    // submitted for review).
                    if (model.K2_FLAG == "0")
                    {
                        toSend = true;
                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据已提交审核！";
                        return result;
                    }
                }
                if (toSend)
                {
                    #region 发送移动端消息
                    // Reloads the letter so that SendMessage_new receives the stored OBJ_ID. If
                    // the reload returns null, messaging is skipped and the submit continues.
                    Business.Entities.CONTRACT.CONTACT_FLOWEntity yzlh = new Common.BLL.CONTRACT.CONTACT_FLOWBLL().GetCONTACT_FLOWByID(contact_id);
                    if (yzlh != null)
                    {
                        string errMsg = string.Empty;
                        // The log line is written only when SendMessage_new returns true, and it
                        // carries whatever text that call placed in errMsg.
                        if (SendMessage_new(yzlh.OBJ_ID, contact_id, ref errMsg))
                        {
                            Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "发送业主联系函预警:传入参数contact_id=" + contact_id.ToString() + "；报警信息:" + errMsg);
                        }
                    }
                    #endregion
                    // The result object is replaced by ApprovalCONTACTByID's answer, so its
                    // resultCode and resultMsg become this method's. An exception after this point
                    // still overwrites resultCode with "-1".
                    result = ApprovalCONTACTByID(model.CONTACT_ID);
                    if (result.resultCode == "1")
                    {
                        // Finds the request row under type code "1", sets it to STATE "2" and
                        // stamps CURR_TIME as a 14-digit local time string. This is skipped when
                        // no row exists or when the direct-send path cleared isFirst.
                        if (isFirst)
                        {
                            Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                            Business.Entities.WORKFLOW.REQUESTEntity requestModel = new Business.Entities.WORKFLOW.REQUESTEntity();
                            requestModel = requestBLL.GetREQUESTByRID(model.CONTACT_ID, "1");
                            if (requestModel != null)
                            {
                                requestModel.STATE = "2";
                                requestModel.CURR_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                                int i = 0;
                                requestBLL.UpdateREQUEST(requestModel, ref i);
                            }
                        }
                    }
                    // Reloaded after the approval call, so the returned flags show what is stored
                    // at that moment rather than the local copy.
                    model = bll.GetCONTACT_FLOWByID(contact_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
                else
                {
                    // The paths that do not send report success with an empty message and the
                    // reloaded flags. These are the first submit with plans enabled and the
                    // K2_FLAG "2" branch.
                    result.resultCode = "1";
                    result.resultMsg = "";
                    model = bll.GetCONTACT_FLOWByID(contact_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
            }
            catch (Exception ex)
            {
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        /// <summary>
        /// 业主联系函提交(不进行需进行业主联系函预警)
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitContactFlow_BFJ(Int32 contact_id, Int32 user_id)
        {
            // Forces a contact letter to GH_FLAG "3" whatever its current flags are. It skips the
            // split check and the already-submitted check, then sends on the same path as
            // ApprovalSubmitContactFlow.
            Business.Entities.WORKFLOW.REQUESTQuery result = new Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.WORKFLOW.REQUESTBLL reqBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
            Common.BLL.CONTRACT.CONTACT_FLOWBLL bll = new Common.BLL.CONTRACT.CONTACT_FLOWBLL();
            Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
            Common.BLL.S.CURR_BILLNOBLL billNoBLL = new Common.BLL.S.CURR_BILLNOBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow_BFJ:传入参数contact_id=" + contact_id.ToString() + "&user_id=" + user_id.ToString());
                Business.Entities.CONTRACT.CONTACT_FLOWEntity model = bll.GetCONTACT_FLOWByID(contact_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                bool toSend = false;
                bool isFirst = true;

                // Saved before anything is sent, so the stored flag stays "3" even if
                // ApprovalCONTACTByID then fails or throws.
                model.GH_FLAG = "3";
                bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                toSend = true;
                isFirst = false;

                if (toSend)
                {
                    #region 发送移动端消息
                    Business.Entities.CONTRACT.CONTACT_FLOWEntity yzlh = new Common.BLL.CONTRACT.CONTACT_FLOWBLL().GetCONTACT_FLOWByID(contact_id);
                    if (yzlh != null)
                    {
                        string errMsg = string.Empty;
                        // Calls SendMessage_new and logs its result exactly as the checked contact
                        // submit does.
                        if (SendMessage_new(yzlh.OBJ_ID, contact_id, ref errMsg))
                        {
                            Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "发送业主联系函预警:传入参数contact_id=" + contact_id.ToString() + "；报警信息:" + errMsg);
                        }
                    }
                    #endregion
                    // Unlike the checked submit, the request row is set to STATE "2" whenever
                    // ApprovalCONTACTByID returns "1"; isFirst is not consulted.
                    result = ApprovalCONTACTByID(model.CONTACT_ID);
                    if (result.resultCode == "1")
                    {
                        Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                        Business.Entities.WORKFLOW.REQUESTEntity requestModel = new Business.Entities.WORKFLOW.REQUESTEntity();
                        requestModel = requestBLL.GetREQUESTByRID(model.CONTACT_ID, "1");
                        if (requestModel != null)
                        {
                            requestModel.STATE = "2";
                            requestModel.CURR_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            int i = 0;
                            requestBLL.UpdateREQUEST(requestModel, ref i);
                        }
                    }
                    model = bll.GetCONTACT_FLOWByID(contact_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
                else
                {
                    result.resultCode = "1";
                    result.resultMsg = "";
                    model = bll.GetCONTACT_FLOWByID(contact_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
            }
            catch (Exception ex)
            {
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        /// <summary>
        /// 核价费用单提交
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitFeeApprvoalFlow(Int32 fee_approval_id, Int32 user_id)
        {
            // Runs the contact-submit state machine on fee-approval records. The plan and request
            // lookups use type code "3" instead of "1", the approval goes to
            // ApprovalFEE_APPROVAL_FLOWByID, and the split target is derived from two fee fields
            // rather than one stored sum.
            Business.Entities.WORKFLOW.REQUESTQuery result = new Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.WORKFLOW.REQUESTBLL reqBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
            Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL bll = new Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL();
            Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
            Common.BLL.S.CURR_BILLNOBLL billNoBLL = new Common.BLL.S.CURR_BILLNOBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitContactFlow:传入参数fee_approval_id=" + fee_approval_id.ToString() + "&user_id=" + user_id.ToString());
                Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                bool toSend = false;
                bool isFirst = true;
                // The GH_FLAG "0" branch matches the contact submit. With ENABLE_PLAN "1" it stops
                // at GH_FLAG "1" without sending; otherwise it jumps to "3", sends and clears
                // isFirst.
                if (model.GH_FLAG == "0")
                {
                    if (objModel.ENABLE_PLAN == "1")
                    {
                        model.GH_FLAG = "1";
                        bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                    }
                    else
                    {
                        model.GH_FLAG = "3";
                        bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                        toSend = true;
                        isFirst = false;
                    }
                }
                else if (model.GH_FLAG == "1")
                {
                    // Sums the plan amounts and the MID account amounts stored under type code "3"
                    // for this fee approval and its cost object.
                    double plan_sum = planBLL.GetPLANSUMByCID(fee_approval_id, "3");
                    double mid_sum = new Common.BLL.MID.ACCOUNT_FLOWBLL().GetMidAccountSumByCID(fee_approval_id, "3",model.OBJ_ID);
                    // Both sides are rounded to two decimals, and the target is CONFIRM_FEE minus
                    // HT_FEE. Example: CONFIRM_FEE 5000 and HT_FEE 3500 give 1500.00. Plan 1000
                    // plus MID 500 passes; plan 1000 alone is refused with the
                    // amounts-not-yet-split message.
                    if (Math.Round((plan_sum + mid_sum), 2) == Math.Round((model.CONFIRM_FEE - model.HT_FEE), 2))
                    {
                        model.GH_FLAG = "2";
                        // As in the contact submit, K2_FLAG "2" causes two saves, first with "6"
                        // and then with "2", and the record is not sent.
                        if (model.K2_FLAG == "2")
                        {
                            model.K2_FLAG = "6";
                            bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows); model.K2_FLAG = "2";
                            bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                        }
                        else
                        {
                            bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                            toSend = true;
                        }
                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据存在金额尚未拆分，无法提交！";
                        return result;
                    }
                }
                else
                {
                    // A fee approval already past the split stage is sent again only while K2_FLAG
                    // is "0". Otherwise the caller gets "0" and the already-submitted message.
                    if (model.K2_FLAG == "0")
                    {
                        toSend = true;
                    }
                    else
                    {
                        result.resultCode = "0";
                        result.resultMsg = "当前单据已提交审核！";
                        return result;
                    }
                }
                if (toSend)
                {
                    #region 发送移动端消息
                    Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity hjfy = new Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    if (hjfy != null)
                    {
                        string errMsg = string.Empty;
                        // The log line is written only when SendMessage_new returns true, and it
                        // includes the errMsg text that call filled in.
                        if (SendMessage_new(hjfy.OBJ_ID, fee_approval_id, ref errMsg))
                        {
                            Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "发送核价费用单预警:传入参数fee_approval_id=" + fee_approval_id.ToString() + "；报警信息:" + errMsg);
                        }
                    }
                    #endregion
                    // Passes both FEE_APPROVAL_ID and CONTRACT_ID. The returned object replaces
                    // result, so its resultCode decides whether the request row is updated.
                    result = ApprovalFEE_APPROVAL_FLOWByID(model.FEE_APPROVAL_ID, model.CONTRACT_ID);
                    if (result.resultCode == "1")
                    {
                        if (isFirst)
                        {
                            Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                            Business.Entities.WORKFLOW.REQUESTEntity requestModel = new Business.Entities.WORKFLOW.REQUESTEntity();
                            // Looks up the request row under type code "3". It is set to STATE "2"
                            // with a fresh CURR_TIME only if it exists and isFirst is still true.
                            requestModel = requestBLL.GetREQUESTByRID(model.FEE_APPROVAL_ID, "3");
                            if (requestModel != null)
                            {
                                requestModel.STATE = "2";
                                requestModel.CURR_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                                int i = 0;
                                requestBLL.UpdateREQUEST(requestModel, ref i);
                            }
                        }
                    }
                    // Reloaded after the approval call so the flags sent back reflect what is
                    // stored at that point.
                    model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
                else
                {
                    // Reached on the first submit with plans enabled and on the K2_FLAG "2"
                    // branch. Both report "1" with an empty message.
                    result.resultCode = "1";
                    result.resultMsg = "";
                    model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
            }
            catch (Exception ex)
            {
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        /// <summary>
        /// 核价费用单提交(不进行需进行核价费用单预警)
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalSubmitFeeApprvoalFlow_BFJ(Int32 fee_approval_id, Int32 user_id)
        {
            // Forces a fee approval to GH_FLAG "3" whatever its flags are. It skips the split
            // check and the already-submitted check, then follows the same send path as
            // ApprovalSubmitFeeApprvoalFlow.
            Business.Entities.WORKFLOW.REQUESTQuery result = new Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.WORKFLOW.REQUESTBLL reqBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
            Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL bll = new Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL();
            Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
            Common.BLL.S.CURR_BILLNOBLL billNoBLL = new Common.BLL.S.CURR_BILLNOBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalSubmitFeeApprvoalFlow_BFJ:传入参数fee_approval_id=" + fee_approval_id.ToString() + "&user_id=" + user_id.ToString());
                Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                bool toSend = false;
                bool isFirst = true;
                // Saved before sending, so the stored GH_FLAG stays "3" even if the approval call
                // that follows fails.
                model.GH_FLAG = "3";
                bll.UpdateFEE_APPROVAL_FLOW(model, ref Effected_Rows);
                toSend = true;
                isFirst = false;
                if (toSend)
                {
                    #region 发送移动端消息
                    Business.Entities.CONTRACT.FEE_APPROVAL_FLOWEntity hjfy = new Common.BLL.CONTRACT.FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    if (hjfy != null)
                    {
                        string errMsg = string.Empty;
                        if (SendMessage_new(hjfy.OBJ_ID, fee_approval_id, ref errMsg))
                        {
                            Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "发送核价费用单预警:传入参数fee_approval_id=" + fee_approval_id.ToString() + "；报警信息:" + errMsg);
                        }
                    }
                    #endregion
                    // The object returned by ApprovalFEE_APPROVAL_FLOWByID replaces result. A
                    // later exception only overwrites its resultCode with "-1".
                    result = ApprovalFEE_APPROVAL_FLOWByID(model.FEE_APPROVAL_ID, model.CONTRACT_ID);
                    if (result.resultCode == "1")
                    {
                        // The request row under type code "3" is updated whenever the approval
                        // call returns "1"; isFirst plays no part here.
                        Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                        Business.Entities.WORKFLOW.REQUESTEntity requestModel = new Business.Entities.WORKFLOW.REQUESTEntity();
                        requestModel = requestBLL.GetREQUESTByRID(model.FEE_APPROVAL_ID, "3");
                        if (requestModel != null)
                        {
                            requestModel.STATE = "2";
                            requestModel.CURR_TIME = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                            int i = 0;
                            requestBLL.UpdateREQUEST(requestModel, ref i);
                        }
                    }
                    // Reloaded so the flags returned show the stored state after the approval
                    // call.
                    model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
                else
                {
                    result.resultCode = "1";
                    result.resultMsg = "";
                    model = bll.GetFEE_APPROVAL_FLOWByID(fee_approval_id);
                    Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                    flag.gh_flag = model.GH_FLAG;
                    flag.k2_flag = model.K2_FLAG;
                    result.flagEntity = flag;
                }
            }
            catch (Exception ex)
            {
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        /// <summary>
        /// 业主联系函退回
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CostSys.Business.Entities.WORKFLOW.REQUESTQuery ApprovalReturnContactFlow(Int32 contact_id, Int32 user_id)
        {
            // Undoes a contact-letter submission under the same guard as the fee return. The guard
            // requires GH_FLAG "1", K2_FLAG "0" and a caller who is the cost object's COST_MANAGE
            // user. Plan rows and the request row are handled with type code "1".
            Business.Entities.WORKFLOW.REQUESTQuery result = new Business.Entities.WORKFLOW.REQUESTQuery();
            Common.BLL.CONTRACT.CONTACT_FLOWBLL bll = new Common.BLL.CONTRACT.CONTACT_FLOWBLL();
            Common.BLL.COST.OBJBLL objBLL = new Common.BLL.COST.OBJBLL();
            int Effected_Rows = 0;
            try
            {
                string errMessage = "";
                if (!costHeader.IsValid(ref errMessage))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errMessage;
                    return result;
                }
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), "调用ApprovalReturnContactFlow:传入参数contact_id=" + contact_id.ToString() + "&user_id=" + user_id.ToString());
                Business.Entities.CONTRACT.CONTACT_FLOWEntity model = bll.GetCONTACT_FLOWByID(contact_id);
                Business.Entities.COST.OBJEntity objModel = objBLL.GetOBJByID(model.OBJ_ID);
                // Example: a letter whose plans were split but not yet sent (GH_FLAG "1", K2_FLAG
                // "0") can be returned by its cost manager. Once the letter has been sent, GH_FLAG
                // is "2" or "3" and the return is refused.
                if (model.GH_FLAG == "1" && model.K2_FLAG == "0" && objModel.COST_MANAGE == user_id)
                {
                    Common.BLL.CONTRACT.PLANBLL planBLL = new Common.BLL.CONTRACT.PLANBLL();
                    // Removing the plan rows under type code "1" resets the split, so the next "1"
                    // to "2" submit has to sum newly entered plans.
                    planBLL.RemovePLANByCID(contact_id, "1");
                    model.GH_FLAG = "0";
                    model.K2_FLAG = "0";
                    // With both flags saved as "0", the next ApprovalSubmitContactFlow call takes
                    // the ENABLE_PLAN branch again.
                    bll.UpdateCONTACT_FLOW(model, ref Effected_Rows);
                    Common.BLL.WORKFLOW.REQUESTBLL requestBLL = new Common.BLL.WORKFLOW.REQUESTBLL();
                    // The third argument "1" is the contact type code; the fee return passes "3"
                    // in that position.
                    requestBLL.UpdateStateByRID(model.CONTACT_ID, "3", "1");
                    result.resultCode = "1";
                    result.resultMsg = "退回成功。";
                }
                else
                {
                    result.resultCode = "0";
                    result.resultMsg = "无法退回。";
                }
                // Uses the in-memory flags. After a successful return they read "0" and "0"; after
                // a refusal they echo the stored values.
                Business.Entities.WORKFLOW.FLAGEntity flag = new Business.Entities.WORKFLOW.FLAGEntity();
                flag.gh_flag = model.GH_FLAG;
                flag.k2_flag = model.K2_FLAG;
                result.flagEntity = flag;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by a null record or cost object, gives "-1"
                // with no flags. Updates already issued remain as written.
                Common.Utility.Helper.LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
    }
}
