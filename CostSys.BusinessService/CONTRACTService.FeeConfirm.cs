/*
 * Exposes SOAP web methods that read, save and delete period settlement records
 * (FEE_CONFIRM_FLOW), fee confirmation detail lines and withhold records by handing each request
 * to a business-logic object. Each method first checks the costHeader SOAP header with IsValid,
 * writes a log entry and then calls the business layer. It wraps the outcome in a result object
 * whose resultCode is "1" for data or success, "0" for a null list, a zero count or a zero
 * affected-row count, and "-1" for a rejected header or any caught exception. Saving a new
 * settlement calls SplitCOST_PLANByGC for each plan of its contract. Removing settlements calls
 * BackCOST_PLANByGC with the same plan ID and amount fields, so changes to either side must keep
 * the two in step.
 */
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;
using CostSys.Common.BLL.PRO;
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
        #region FEE_CONFIRM_FLOW
        /// <summary>
        /// 获取游离的期结算单
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWList GetAllFEE_CONFIRM_FLOWList()
        {
            // The result object is created before the header check, so even a rejected call gets a
            // typed response carrying resultCode and resultMsg.
            FEE_CONFIRM_FLOWList result = new FEE_CONFIRM_FLOWList();
            FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
            try
            {
                string msg = "";
                // IsValid receives msg by ref, and whatever text it leaves there is returned as
                // resultMsg with code "-1". This happens before any logging or data access.
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // Logging passes typeof(BASService) as the source type in every method of this
                // file, not CONTRACTService.
                LogHelper.WriteLog(typeof(BASService), "调用GetAllFEE_CONFIRM_FLOWList");
                List<FEE_CONFIRM_FLOWEntity> list = fEE_CONFIRM_FLOWBLL.GetAllFEE_CONFIRM_FLOWList();
                // Only a null list maps to code "0". An empty but non-null list still returns code
                // "1" with no rows.
                if (list != null)
                {
                    result.resultData = list;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // The message is cleared on both the data and the no-data outcome. Only the header
                // rejection path sets text here.
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Any exception from the business layer is logged and reported as code "-1".
                // resultMsg is not assigned in this branch.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取对应的期结算单
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWList GetFEE_CONFIRM_FLOWByID(int fee_confirm_id)
        {
            FEE_CONFIRM_FLOWList result = new FEE_CONFIRM_FLOWList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_FLOWByID:传入参数fee_confirm_id=" + fee_confirm_id);
                FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                List<FEE_CONFIRM_FLOWEntity> list = new List<FEE_CONFIRM_FLOWEntity>();
                // The single entity is placed in a one-element list so the response has the same
                // shape as the list queries. Whatever the business layer returns for the ID goes
                // into the list as is.
                list.Add(fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByID(fee_confirm_id));
                if (list != null)
                {
                    result.resultData = list;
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
        /// 删除游离的期结算单
        /// </summary>
        /// <param name="fee_confirm_ids"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWQuery RemoveFEE_CONFIRM_FLOW(string fee_confirm_ids)
        {
            FEE_CONFIRM_FLOWQuery result = new FEE_CONFIRM_FLOWQuery();
            // This one business-layer instance serves the permission check, the load before
            // deletion and the removal itself.
            FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveFEE_CONFIRM_FLOW:传入参数fee_confirm_ids=" + fee_confirm_ids);
                // IDs arrive comma-separated, so "12,15" becomes ["12","15"]. An empty string
                // becomes [""]. int.Parse then throws on it, and the catch turns that into code
                // "-1".
                List<string> fee_confirm_idsList = fee_confirm_ids.Split(',').ToList();
                // Every ID is checked before anything is deleted. The first record whose K2_FLAG
                // or GH_FLAG is not "0" stops the loop with code "0" and a permission message, and
                // no record is removed.
                foreach (var fid in fee_confirm_idsList)
                {
                    var fee_entity = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByID(int.Parse(fid));
                    if (fee_entity.K2_FLAG != "0" || fee_entity.GH_FLAG != "0")
                    {
                        result.resultMsg = "您无权删除该记录。";
                        result.resultCode = "0";
                        break;
                    }
                }
                // Deletion is gated on resultMsg still being null or empty. That holds after a
                // passed header check unless the loop above wrote its permission message.
                if (string.IsNullOrEmpty(result.resultMsg))
                {
                    // Entities are loaded before RemoveFEE_CONFIRM_FLOW runs, so their CONTACT_ID
                    // values come from the records as they stood before deletion. Select keeps
                    // input order, so entityList[i] matches fee_confirm_idsList[i] in the loop
                    // below.
                    List<FEE_CONFIRM_FLOWEntity> entityList = fee_confirm_idsList.Select(f => fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByID(int.Parse(f))).ToList();
                    // Plan cleanup runs only when the business layer reports more than zero
                    // affected rows. Otherwise code "0" is returned and no plan is touched.
                    if (fEE_CONFIRM_FLOWBLL.RemoveFEE_CONFIRM_FLOW(fee_confirm_idsList) > 0)
                    {
                        PLANBLL pLANBLL = new PLANBLL();
                        COST_PLANBLL cOST_PLANBLL = new COST_PLANBLL();
                        // The loop walks the IDs by index, and a repeated ID in the input is
                        // processed once per occurrence.
                        for (int i = 0; i < fee_confirm_idsList.Count; i++)
                        {
                            // Plans tied to the settlement ID are removed first, with the literal
                            // "2" as the second argument.
                            pLANBLL.RemovePLANByCID(int.Parse(fee_confirm_idsList[i]), "2");
                            // The plan list is read after that removal and is keyed by the
                            // settlement's contract, not by its own ID. It therefore holds
                            // whatever plans the contract still has at this point.
                            List<PLANEntity> planEntityList = pLANBLL.GetAllPLANListByCID(entityList[i].CONTACT_ID);
                            foreach (var item in planEntityList)
                            {
                                // This is the counterpart of the SplitCOST_PLANByGC call in
                                // UpdateFEE_CONFIRM_FLOW, taking the same PRO_PLAN_ID and
                                // CURR_PLAN_SUM fields of each plan.
                                cOST_PLANBLL.BackCOST_PLANByGC(item.PRO_PLAN_ID, item.CURR_PLAN_SUM);
                            }
                        }
                        // Code "1" is set only after the loop finishes. An exception inside the
                        // loop skips this line and is reported as "-1" by the catch below.
                        result.resultCode = "1";
                    }
                    else
                    {
                        result.resultCode = "0";
                    }
                    // This line runs only when the permission check passed, so a blocked removal
                    // keeps its permission message.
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
        /// 更新游离的期结算单
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWQuery UpdateFEE_CONFIRM_FLOW(FEE_CONFIRM_FLOWEntity entity)
        {
            FEE_CONFIRM_FLOWQuery result = new FEE_CONFIRM_FLOWQuery();
            FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
            // returnID is filled by the business layer through ref and sent back as resultData
            // only when the save reports affected rows.
            int returnID = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // Concatenating the entity into the log text writes its ToString result.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateFEE_CONFIRM_FLOW:传入参数entity=" + entity);
                //是否是新建期结算办理的时候需要对预算、非预算中的金额做拆预算
                if (entity.FEE_CONFIRM_ID == 0)
                {
                    // The split runs before the settlement is saved and only for ID 0, so saving
                    // an existing settlement again does not split its plans a second time. If the
                    // save afterwards reports no rows, the splits already made are not undone
                    // here.
                    var planbll = new PLANBLL();
                    var projectBLL = new COST_PLANBLL();
                    // Plans are looked up by the entity's CONTACT_ID, so every plan the business
                    // layer lists for that contract is split.
                    var planList = planbll.GetAllPLANListByCID(entity.CONTACT_ID);
                    foreach (var p in planList)
                    {
                        projectBLL.SplitCOST_PLANByGC(p.PRO_PLAN_ID, p.CURR_PLAN_SUM);
                    }

                }
                // The business layer returns an affected-row count, and any value above zero is
                // treated as success.
                if (fEE_CONFIRM_FLOWBLL.UpdateFEE_CONFIRM_FLOW(entity, ref returnID) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = returnID;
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
        /// 根据CID获取对应的期结算单
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWList2 GetFEE_CONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            FEE_CONFIRM_FLOWList2 result = new FEE_CONFIRM_FLOWList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // All nine filter values go to the business layer unchanged. This method applies
                // no defaults or validation, so empty or null strings reach the query as they are.
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_FLOWByCID:传入参数obj_id=" + obj_id + "&contract_change_display_id=" + contract_change_display_id + "&contract_confirm_display_id=" + contract_confirm_display_id + "&contact_display_id=" + contact_display_id + "&change_unit=" + change_unit + "&contract_display_id=" + contract_display_id + "&fee_display_id=" + fee_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                // user_id is passed to the query along with the display-ID filters.
                List<FEE_CONFIRM_FLOWEntity2> list = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByCID(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id);
                if (list != null)
                {
                    result.resultData = list;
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
        /// 根据CID查询期结算单记录总数
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWQuery2 GetFEE_CONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            FEE_CONFIRM_FLOWQuery2 result = new FEE_CONFIRM_FLOWQuery2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_FLOWByCID_COUNT:传入参数obj_id=" + obj_id + "&contract_change_display_id=" + contract_change_display_id + "&contract_confirm_display_id=" + contract_confirm_display_id + "&contact_display_id=" + contact_display_id + "&change_unit=" + change_unit + "&contract_display_id=" + contract_display_id + "&fee_display_id=" + fee_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                // The count query takes exactly the same filters as GetFEE_CONFIRM_FLOWByCID, so
                // the same arguments yield the number of matching rows.
                int count = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByCID_COUNT(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id);
                // A count of zero yields code "0" and leaves resultData unassigned. A filter
                // matching nothing therefore returns "0", not "1" with a count of 0, and callers
                // must read "0" as an empty result.
                if (count > 0)
                {
                    result.resultData = count;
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
        /// 根据CID获取对应的期结算单
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWList2 GetFEE_CONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contract_confirm_display_id, string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id, int pageIndex, int pageSize)
        {
            FEE_CONFIRM_FLOWList2 result = new FEE_CONFIRM_FLOWList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_FLOWByCID_FY:传入参数obj_id=" + obj_id + "&contract_change_display_id=" + contract_change_display_id + "&contract_confirm_display_id=" + contract_confirm_display_id + "&contact_display_id=" + contact_display_id + "&change_unit=" + change_unit + "&contract_display_id=" + contract_display_id + "&fee_display_id=" + fee_display_id + "&wf_state=" + wf_state + "&wf_state=" + wf_state);
                FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                // pageIndex and pageSize are passed straight through and are neither checked nor
                // adjusted here. The same filter arguments can be sent to
                // GetFEE_CONFIRM_FLOWByCID_COUNT for a total count.
                List<FEE_CONFIRM_FLOWEntity2> list = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByCID_FY(obj_id, contract_change_display_id, contract_confirm_display_id, contact_display_id, change_unit, contract_display_id, fee_display_id, wf_state, user_id, pageIndex, pageSize);
                if (list != null)
                {
                    result.resultData = list;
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
        /// Returns the FEE_CONFIRM_FLOWEntity2 rows the business layer supplies for one settlement
        /// ID, unlike GetFEE_CONFIRM_FLOWByID, which wraps a single FEE_CONFIRM_FLOWEntity. A null
        /// list gives code "0".
        /// </summary>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_FLOWList2 GetFEE_CONFIRM_FLOWByID2(int fee_confirm_id)
        {
            FEE_CONFIRM_FLOWList2 result = new FEE_CONFIRM_FLOWList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_FLOWByID2:传入参数fee_confirm_id=" + fee_confirm_id);
                FEE_CONFIRM_FLOWBLL fEE_CONFIRM_FLOWBLL = new FEE_CONFIRM_FLOWBLL();
                List<FEE_CONFIRM_FLOWEntity2> list = fEE_CONFIRM_FLOWBLL.GetFEE_CONFIRM_FLOWByID2(fee_confirm_id);
                if (list != null)
                {
                    result.resultData = list;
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
        #endregion

        #region FEE_CONFIRM_DETAIL
        /// <summary>
        /// 获取费用确认单明细
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_DETAILList GetAllFEE_CONFIRM_DETAILList()
        {
            FEE_CONFIRM_DETAILList result = new FEE_CONFIRM_DETAILList();
            // The business-layer object is created before the try block, as in the other list
            // methods of this file.
            FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllFEE_CONFIRM_DETAILList");
                // Same envelope as the settlement list: a null list gives "0", and any other list,
                // even an empty one, gives "1".
                List<FEE_CONFIRM_DETAILEntity> list = fEE_CONFIRM_DETAILBLL.GetAllFEE_CONFIRM_DETAILList();
                if (list != null)
                {
                    result.resultData = list;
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
        /// 根据期结算单ID获取对应的费用确认单明细
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_DETAILList2 GetAllFEE_CONFIRM_DETAILListByFCID(int fee_confirm_id)
        {
            FEE_CONFIRM_DETAILList2 result = new FEE_CONFIRM_DETAILList2();
            FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllFEE_CONFIRM_DETAILListByFCID:传入参数fee_confirm_id=" + fee_confirm_id);
                // Detail rows are selected by the parent settlement ID and returned in the
                // FEE_CONFIRM_DETAILEntity2 form, not the FEE_CONFIRM_DETAILEntity form used by
                // GetAllFEE_CONFIRM_DETAILList.
                List<FEE_CONFIRM_DETAILEntity2> list = fEE_CONFIRM_DETAILBLL.GetAllFEE_CONFIRM_DETAILListByFCID(fee_confirm_id);
                if (list != null)
                {
                    result.resultData = list;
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
        /// 根据ID获取对应的费用确认单明细
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_DETAILList GetFEE_CONFIRM_DETAILByID(int glide_no)
        {
            FEE_CONFIRM_DETAILList result = new FEE_CONFIRM_DETAILList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_CONFIRM_DETAILByID:传入参数glide_no=" + glide_no);
                FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
                List<FEE_CONFIRM_DETAILEntity> list = new List<FEE_CONFIRM_DETAILEntity>();
                // The entity for glide_no is wrapped in a one-element list, matching the response
                // shape of GetAllFEE_CONFIRM_DETAILList.
                list.Add(fEE_CONFIRM_DETAILBLL.GetFEE_CONFIRM_DETAILByID(glide_no));
                if (list != null)
                {
                    result.resultData = list;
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
        /// 删除费用确认单明细
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_DETAILQuery RemoveFEE_CONFIRM_DETAIL(string glide_nos)
        {
            FEE_CONFIRM_DETAILQuery result = new FEE_CONFIRM_DETAILQuery();
            FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveFEE_CONFIRM_DETAIL:传入参数glide_nos=" + glide_nos);
                // Unlike settlement removal, the split IDs go to the business layer as strings
                // with no int.Parse here and no K2_FLAG or GH_FLAG check. No plan amounts are
                // given back. For example, "7,9" is sent as ["7","9"].
                List<string> glide_noList = glide_nos.Split(',').ToList();
                // Any positive affected-row count is success, so a count smaller than the number
                // of IDs still returns "1".
                if (fEE_CONFIRM_DETAILBLL.RemoveFEE_CONFIRM_DETAIL(glide_noList) > 0)
                {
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
        /// 更新费用确认单明细
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public FEE_CONFIRM_DETAILQuery UpdateFEE_CONFIRM_DETAIL(List<FEE_CONFIRM_DETAILEntity> list)
        {
            FEE_CONFIRM_DETAILQuery result = new FEE_CONFIRM_DETAILQuery();
            FEE_CONFIRM_DETAILBLL fEE_CONFIRM_DETAILBLL = new FEE_CONFIRM_DETAILBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // Concatenating the list into the log text writes the list's ToString result,
                // which for List<T> is its type name, not its items.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateFEE_CONFIRM_DETAIL:传入参数list=" + list);
                // The whole list goes to the business layer in one call. Success is any positive
                // affected-row count, so a count below the list length still returns "1".
                if (fEE_CONFIRM_DETAILBLL.UpdateFEE_CONFIRM_DETAIL(list) > 0)
                {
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
        #endregion

        #region WITHHOLD
        /// <summary>
        /// 获取扣减单
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public WITHHOLDList GetAllWITHHOLDList()
        {
            WITHHOLDList result = new WITHHOLDList();
            WITHHOLDBLL wITHHOLD = new WITHHOLDBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllWITHHOLDList");
                // A null list gives "0", and any other list, including an empty one, gives "1".
                List<WITHHOLDEntity> list = wITHHOLD.GetAllWITHHOLDList();
                if (list != null)
                {
                    result.resultData = list;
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
        /// 根据ID获取对应的扣减单
        /// </summary>
        /// <param name="withhold_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public WITHHOLDList GetWITHHOLDByID(int withhold_id)
        {
            WITHHOLDList result = new WITHHOLDList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByID:传入参数withhold_id=" + withhold_id);
                WITHHOLDBLL wITHHOLD = new WITHHOLDBLL();
                List<WITHHOLDEntity> list = new List<WITHHOLDEntity>();
                // The withhold entity for the ID is wrapped in a one-element list, so this method
                // answers in the same WITHHOLDList shape as GetAllWITHHOLDList.
                list.Add(wITHHOLD.GetWITHHOLDByID(withhold_id));
                if (list != null)
                {
                    result.resultData = list;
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
        /// 根据期结算单ID获取对应的扣减单
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public WITHHOLDList2 GetWITHHOLDByOID(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDList2 result = new WITHHOLDList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByOID:传入参数obj_id=" + obj_id + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL wITHHOLD = new WITHHOLDBLL();
                // withhold_sum_start and withhold_sum_end are passed unchanged as the bounds of
                // the sum filter. This method does not check that start is not above end.
                List<WITHHOLDEntity2> list = wITHHOLD.GetWITHHOLDByOID(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
                if (list != null)
                {
                    result.resultData = list;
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
        ///根据期结算单ID获取对应的扣减单记录总数
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public WITHHOLDQuery2 GetWITHHOLDByOID_COUNT(int obj_id, string withhold_display_id, string contract_display_id, double withhold_sum_start, double withhold_sum_end)
        {
            WITHHOLDQuery2 result = new WITHHOLDQuery2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetWITHHOLDByOID_COUNT:传入参数obj_id=" + obj_id + "&withhold_display_id=" + withhold_display_id + "&contract_display_id=" + contract_display_id + "&withhold_sum_start=" + withhold_sum_start + "&withhold_sum_end=" + withhold_sum_end);
                WITHHOLDBLL wITHHOLD = new WITHHOLDBLL();
                // Takes the same five filters as GetWITHHOLDByOID, so the same arguments give the
                // matching row count.
                int count = wITHHOLD.GetWITHHOLDByOID_COUNT(obj_id, withhold_display_id, contract_display_id, withhold_sum_start, withhold_sum_end);
                // Zero matches return code "0" with resultData unassigned, not "1" with 0. A
                // caller reading the total must treat "0" as an empty result.
                if (count > 0)
                {
                    result.resultData = count;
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
        #endregion
    }
}
