/*
 * Exposes SOAP web methods for contact-letter flows, contact-return records, contact users and
 * fee-approval flows, each a thin wrapper over a business-logic class. Every method first checks
 * the costHeader SOAP header through IsValid, then logs the call, calls the business class and
 * packs the outcome into a response object. In that object resultCode is "1" on success, "0" for
 * no data or a refused request, and "-1" for a header failure or a caught exception.
 * GetCONTACT_RETURNByID instead returns the entity itself, or null. Both removal methods check
 * each record's flags before deleting anything and then remove linked plan rows, and both update
 * methods refuse a display number already held by another record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.BLL.CONTRACT;

namespace CostSys.BusinessService
{
    /// <summary>
    /// CONTRACTService 的摘要说明
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region 合同流程

        /// <summary>
        /// Returns the contact-letter flows for one object and contract pair. A null or empty list
        /// from the business layer gives resultCode "0" with no resultData, so a caller can tell
        /// "no match" apart from a failure, which is "-1".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWList2 GetCONTACT_FLOWByOCID(int obj_id, int contract_id)
        {
            // Created before the try so that the catch block can still set the error code on it
            // and return it.
            CONTACT_FLOWList2 returnValue = new CONTACT_FLOWList2();
            try
            {
                string errormsg = "";
                // IsValid writes its reason into errormsg through ref, and that text goes back to
                // the caller as resultMsg. When the header fails, nothing is logged and the
                // business layer is never called.
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByOCID:传入参数obj_id=" + obj_id.ToString() + "&contract_id=" + contract_id.ToString());
                List<CONTACT_FLOWEntity2> list = new CONTACT_FLOWBLL().GetCONTACT_FLOWByOCID(obj_id, contract_id);
                if (list != null && list.Count > 0)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Only the code is set here. resultMsg is not filled in, so the caller gets "-1"
                // without the exception text, which goes only to the log.
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the comma-separated contact flows only when every listed record has both K2_FLAG
        /// and GH_FLAG equal to "0". One flagged record blocks the whole batch: for "5,8" where
        /// record 8 has K2_FLAG "1", the result is code "0" with the refusal message and neither
        /// record is removed.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWQuery RemoveCONTACT_FLOW(string contact_ids)
        {
            CONTACT_FLOWQuery returnValue = new CONTACT_FLOWQuery();
            CONTACT_FLOWBLL bll = new CONTACT_FLOWBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveCONTACT_FLOW:传入参数contact_ids=" + contact_ids);
                // Split keeps empty pieces, so an input such as "5," yields an entry "" that makes
                // int.Parse throw, and the call ends in the catch with "-1". A null contact_ids
                // ends there too.
                List<string> ids = contact_ids.Split(',').ToList();
                foreach (string id in ids)
                {
                    // Each id is looked up one at a time before any deletion happens. If a lookup
                    // gives back null, reading K2_FLAG throws and the call returns "-1".
                    CONTACT_FLOWEntity entity = bll.GetCONTACT_FLOWByID(int.Parse(id));
                    if (entity.K2_FLAG != "0" || entity.GH_FLAG != "0")
                    {
                        returnValue.resultMsg = "您无权删除该记录。";
                        returnValue.resultCode = "0";
                        // Leaving the loop at the first flagged record keeps the refusal text in
                        // resultMsg. The check below reads that text to skip the delete.
                        break;
                    }
                }

                // An empty resultMsg means no record was flagged, because the loop above is the
                // only place that sets it after the header check.
                if (string.IsNullOrEmpty(returnValue.resultMsg))
                {
                    // Plan rows and change details are touched only when the flow delete reports
                    // at least one affected row. They run as separate calls afterwards, so an
                    // exception in them still returns "-1" even though the delete call has already
                    // run.
                    if (bll.RemoveCONTACT_FLOW(ids) > 0)
                    {
                        PLANBLL designbll = new PLANBLL();
                        foreach (string cid in ids)
                        {
                            // The second argument here is "1", while RemoveFEE_APPROVAL_FLOW
                            // passes "3" with its own ids to this same method.
                            designbll.RemovePLANByCID(int.Parse(cid), "1");
                        }
                        // Receives the original comma-separated string, not the split list used by
                        // the other calls.
                        new CHANGE_DETAILBLL().UpdateGenerateByContactIds(contact_ids);
                        returnValue.resultCode = "1";
                    }
                    else
                    {
                        returnValue.resultCode = "0";
                    }
                    // Cleared on both branches, so a delete that affects no rows returns "0" with
                    // no message. A flag refusal, by contrast, keeps its text.
                    returnValue.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Saves a contact flow after checking that its CONTACT_DISPLAY_ID is not already used by a
        /// different CONTACT_ID. On success, resultData carries the id that the business layer
        /// reports through its ref argument.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWQuery UpdateCONTACT_FLOW(CONTACT_FLOWEntity entity)
        {
            CONTACT_FLOWQuery returnValue = new CONTACT_FLOWQuery();
            CONTACT_FLOWBLL bll = new CONTACT_FLOWBLL();
            // Filled by UpdateCONTACT_FLOW through ref, and stays 0 if that call does not set it.
            int id = 0;
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                // Concatenating the entity calls its ToString, so the log shows whatever that
                // override produces, or the type name if there is none. A null entity logs as
                // empty but then throws on the next line, giving "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCONTACT_FLOW:传入参数entity=" + entity);

                CONTACT_FLOWEntity de = bll.GetCONTACT_FLOWByCDID(entity.CONTACT_DISPLAY_ID);
                // A match on the same CONTACT_ID is the record being edited and is allowed; only a
                // match on another id blocks the save. For example, a display number owned by
                // contact 12 can be saved again by contact 12 but not by contact 15.
                if (de != null && de.CONTACT_ID != entity.CONTACT_ID)
                {
                    returnValue.resultCode = "0";
                    returnValue.resultMsg = "该联系函号已经存在。";
                }

                // Same pattern as in the removal methods: the message set by the duplicate check
                // is what skips the save.
                if (string.IsNullOrEmpty(returnValue.resultMsg))
                {
                    if (bll.UpdateCONTACT_FLOW(entity, ref id) > 0)
                    {
                        returnValue.resultCode = "1";
                        // The id comes from the ref argument, so the caller learns which row was
                        // written.
                        returnValue.resultData = id;
                    }
                    else
                    {
                        returnValue.resultCode = "0";
                    }
                    returnValue.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the bare entity instead of a response envelope. A header failure, a missing
        /// record and an exception all reach the caller as null; only the exception leaves a trace,
        /// in the log.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_RETURNEntity GetCONTACT_RETURNByID(int contact_id)
        {
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    // The IsValid reason is dropped here, since there is no envelope to carry it.
                    return null;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_RETURNByID:传入参数contact_id=" + contact_id.ToString());

                CONTACT_RETURNEntity entity = new CONTACT_RETURNBLL().GetCONTACT_RETURNByID(contact_id);
                if (entity != null)
                {
                    return entity;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                return null;
            }
        }

        /// <summary>
        /// 生成合同PDF文件
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWQuery PrintContractFlow(int contact_id)
        {
            CONTACT_FLOWQuery returnValue = new CONTACT_FLOWQuery();
            CONTACT_FLOWBLL contractBll = new CONTACT_FLOWBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "PrintContractFlow:contact_id=" + contact_id.ToString());

                // A new GUID plus ".pdf" gives a file name that does not clash with earlier
                // prints, in a form like "3f2504e0-4f89-11d3-9a0c-0305e82c3301.pdf". The name is
                // handed to the business layer, and on success the same name goes back to the
                // caller in resultMsg, not resultData.
                string returnData = System.Guid.NewGuid().ToString() + ".pdf";
                if (contractBll.PrintContractFlow(contact_id, returnData) > 0)
                {
                    returnValue.resultCode = "1";
                    returnValue.resultMsg = returnData;
                }
                else
                {
                    // On failure the caller gets code "0" and no file name.
                    returnValue.resultCode = "0";
                    returnValue.resultMsg = string.Empty;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                // Unlike most catches in this class, this one puts the full exception text into
                // resultMsg.
                returnValue.resultMsg = ex.ToString();
                returnValue.resultCode = "-1";
            }
            return returnValue;

        }

        /// <summary>
        /// Creates a new contact-return record for the given contact, stamped with the operator id.
        /// Only the code is reported; the new id is filled through ref but is not returned.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_FLOWQuery CreateCONTACT_RETURN(int contact_id, int oper_id)
        {
            CONTACT_FLOWQuery returnValue = new CONTACT_FLOWQuery();
            CONTACT_RETURNBLL bll = new CONTACT_RETURNBLL();
            int id = 0;
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "PrintContractFlow:contact_id=" + contact_id.ToString());

                // The record starts with a fixed initial status string and SOURCE_FLAG 1.
                // OPER_TIME is a 14-digit local-time string in year, month, day, hour, minute,
                // second order, using a 24-hour clock.
                CONTACT_RETURNEntity entity = new CONTACT_RETURNEntity()
                {
                    CONTACT_ID = contact_id,
                    RETURN_STATUS = "待确认",
                    OPER_ID = oper_id,
                    OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    SOURCE_FLAG = 1
                };

                // On success resultMsg is not set; only the failure branch clears it.
                if (bll.CreateCONTACT_RETURN(entity, ref id) > 0)
                {
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                    returnValue.resultMsg = string.Empty;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultMsg = ex.ToString();
                // As in PrintContractFlow, the exception text is returned in resultMsg along with
                // "-1".
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        #endregion

        #region 授权管理
        /// <summary>
        /// Returns all contact users. Unlike the contact-flow lookup, an empty list still counts as
        /// success with code "1"; only a null list gives "0".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_USERList GetCONTACT_USERLst()
        {
            CONTACT_USERList returnValue = new CONTACT_USERList();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_USERLst");
                List<CONTACT_USEREntity> list = new CONTACT_USERBLL().GetAllCONTACT_USERList();
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Wraps the single user in a one-item list so it fits the list envelope. Because the list
        /// is built here, the response is code "1" even when the lookup finds no user, and in that
        /// case the single element is whatever the lookup returned.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_USERList GetCONTACT_USERByID(int user_id)
        {
            CONTACT_USERList returnValue = new CONTACT_USERList();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_USERByID:传入参数user_id=" + user_id.ToString());
                List<CONTACT_USEREntity> list = new List<CONTACT_USEREntity>();
                list.Add(new CONTACT_USERBLL().GetCONTACT_USERByID(user_id));
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes one user by passing a single-element id list to the batch removal method.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_USERQuery RemoveCONTACT_USER(int user_id)
        {
            CONTACT_USERQuery returnValue = new CONTACT_USERQuery();
            CONTACT_USERBLL bll = new CONTACT_USERBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveCONTACT_USER:传入参数user_id=" + user_id.ToString());
                List<string> ids = new List<string>();
                ids.Add(user_id.ToString());
                if (bll.RemoveCONTACT_USER(ids) > 0)
                {
                    returnValue.resultCode = "1";
                    returnValue.resultMsg = string.Empty;
                }
                else
                {
                    returnValue.resultCode = "0";
                    // Zero affected rows gives code "0" together with a failure message, whereas
                    // success clears the message.
                    returnValue.resultMsg = "删除失败!";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Saves a contact user through UpdateCONTACT_USER. resultData holds the ref id on both
        /// outcomes, so a "0" result still carries an id, which is 0 unless the business layer sets
        /// it.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_USERQuery SaveCONTACT_USER(CONTACT_USEREntity entity)
        {
            CONTACT_USERQuery returnValue = new CONTACT_USERQuery();
            CONTACT_USERBLL bll = new CONTACT_USERBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                // Reading USER_NAME here means a null entity throws before the save and returns
                // "-1".
                LogHelper.WriteLog(typeof(BASService), "调用CONTACT_USEREntity:传入参数entity=" + entity.USER_NAME);
                int id = 0;
                int result = bll.UpdateCONTACT_USER(entity, ref id);
                if (result > 0)
                {
                    returnValue.resultCode = "1";
                    returnValue.resultData = id;
                }
                else
                {
                    returnValue.resultCode = "0";
                    returnValue.resultData = id;
                }

                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        #endregion

        #region 导入

        /// <summary>
        /// Passes the whole list to the business layer in one call. A positive count gives code "1"
        /// with a success message; zero or less gives "0" with an empty message.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTACT_USERQuery ImportCONTACT_USER(List<CONTACT_USEREntity> list)
        {
            CONTACT_USERQuery returnValue = new CONTACT_USERQuery();
            CONTACT_USERBLL bll = new CONTACT_USERBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                // list.Count is read for the log, so a null list throws here and returns "-1".
                LogHelper.WriteLog(typeof(BASService), "调用ImportCONTACT_USER:传入参数list=" + list.Count.ToString());
                if (string.IsNullOrEmpty(returnValue.resultMsg))
                {
                    if (bll.ImportCONTACT_USER(list) > 0)
                    {
                        returnValue.resultCode = "1";
                        returnValue.resultMsg = "导入成功";
                    }
                    else
                    {
                        returnValue.resultCode = "0";
                        returnValue.resultMsg = string.Empty;
                    }
                }
                else
                {
                    returnValue.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
                // Unlike most catches here, this one also clears resultMsg, so the caller gets
                // "-1" with empty text.
                returnValue.resultMsg = string.Empty;
            }

            return returnValue;
        }

        #endregion

        #region 核价费用流程

        /// <summary>
        /// Returns every fee-approval flow. An empty list counts as success, and only null gives
        /// "0".
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWList GetAllFEE_APPROVAL_FLOWList()
        {
            FEE_APPROVAL_FLOWList returnValue = new FEE_APPROVAL_FLOWList();
            FEE_APPROVAL_FLOWBLL bll = new FEE_APPROVAL_FLOWBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllFEE_APPROVAL_FLOWList");
                List<FEE_APPROVAL_FLOWEntity> list = bll.GetAllFEE_APPROVAL_FLOWList();
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Uses GetFEE_APPROVAL_FLOWByID2, which returns a list, rather than the single-entity
        /// GetFEE_APPROVAL_FLOWByID that the removal check relies on.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWList GetFEE_APPROVAL_FLOWByID(int fee_approval_id)
        {
            FEE_APPROVAL_FLOWList returnValue = new FEE_APPROVAL_FLOWList();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_APPROVAL_FLOWByID:传入参数fee_approval_id=" + fee_approval_id.ToString());
                List<FEE_APPROVAL_FLOWEntity> list = new List<FEE_APPROVAL_FLOWEntity>();
                // The empty list created above is replaced at once by this result, so a null from
                // the business layer still leads to code "0".
                list = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByID2(fee_approval_id);
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Filters fee-approval flows by object id plus five text criteria, all passed through
        /// unchanged. How blank or null criteria are treated is decided by the business layer, not
        /// here.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWList GetFEE_APPROVAL_FLOWByOID(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id)
        {
            FEE_APPROVAL_FLOWList returnValue = new FEE_APPROVAL_FLOWList();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetCONTACT_FLOWByOID:传入参数obj_id=" + obj_id.ToString() + "&fee_appr_display_id=" + fee_appr_display_id + "&contract_display_id=" + contract_display_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id);
                List<FEE_APPROVAL_FLOWEntity> list = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByOID(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id);
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Takes the same six filters as the paged query below and returns how many rows match. A
        /// count of zero gives code "0" and leaves resultData unset instead of holding 0.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWQuery GetFEE_APPROVAL_FLOWByOID_COUNT(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id)
        {
            FEE_APPROVAL_FLOWQuery returnValue = new FEE_APPROVAL_FLOWQuery();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_APPROVAL_FLOWByOID_COUNT:传入参数obj_id=" + obj_id.ToString() + "&fee_appr_display_id=" + fee_appr_display_id + "&contract_display_id=" + contract_display_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id);
                int count = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByOID_COUNT(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id);
                if (count > 0)
                {
                    // Set only for a positive count, so resultData is present only together with
                    // code "1".
                    returnValue.resultData = count;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Paged form of the filtered query. pageIndex and pageSize go straight to the business
        /// layer, which decides whether the first page is 0 or 1. The log line records the filters
        /// but not the paging values.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWList GetFEE_APPROVAL_FLOWByOID_FY(int obj_id, string fee_appr_display_id, string contract_display_id, string remark, string wf_state, string user_id, int pageIndex, int pageSize)
        {
            FEE_APPROVAL_FLOWList returnValue = new FEE_APPROVAL_FLOWList();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_APPROVAL_FLOWByOID_FY:传入参数obj_id=" + obj_id.ToString() + "&fee_appr_display_id=" + fee_appr_display_id + "&contract_display_id=" + contract_display_id + "&remark=" + remark + "&wf_state=" + wf_state + "&user_id=" + user_id);
                List<FEE_APPROVAL_FLOWEntity> list = new FEE_APPROVAL_FLOWBLL().GetFEE_APPROVAL_FLOWByOID_FY(obj_id, fee_appr_display_id, contract_display_id, remark, wf_state, user_id, pageIndex, pageSize);
                if (list != null)
                {
                    returnValue.resultData = list;
                    returnValue.resultCode = "1";
                }
                else
                {
                    returnValue.resultCode = "0";
                }
                returnValue.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Same all-or-nothing flag check and plan cleanup as RemoveCONTACT_FLOW, but for
        /// fee-approval flows and without the change-detail update.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWQuery RemoveFEE_APPROVAL_FLOW(string fee_approval_ids)
        {
            FEE_APPROVAL_FLOWQuery returnValue = new FEE_APPROVAL_FLOWQuery();
            FEE_APPROVAL_FLOWBLL bll = new FEE_APPROVAL_FLOWBLL();
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveFEE_APPROVAL_FLOW:传入参数fee_approval_ids=" + fee_approval_ids);
                // As in the contact-flow removal, an empty piece such as the one after a trailing
                // comma makes int.Parse throw, and the call returns "-1".
                List<string> ids = fee_approval_ids.Split(',').ToList();
                foreach (string id in ids)
                {
                    FEE_APPROVAL_FLOWEntity entity = bll.GetFEE_APPROVAL_FLOWByID(int.Parse(id));
                    // Any record with a non-"0" K2_FLAG or GH_FLAG refuses the whole batch before
                    // anything is deleted.
                    if (entity.K2_FLAG != "0" || entity.GH_FLAG != "0")
                    {
                        returnValue.resultMsg = "您无权删除该记录。";
                        returnValue.resultCode = "0";
                        break;
                    }
                }

                if (string.IsNullOrEmpty(returnValue.resultMsg))
                {
                    if (bll.RemoveFEE_APPROVAL_FLOW(ids) > 0)
                    {
                        PLANBLL designbll = new PLANBLL();
                        foreach (string fid in ids)
                        {
                            // Passes "3" as the second argument, where RemoveCONTACT_FLOW passes
                            // "1" to the same method.
                            designbll.RemovePLANByCID(int.Parse(fid), "3");
                        }
                        returnValue.resultCode = "1";
                    }
                    else
                    {
                        returnValue.resultCode = "0";
                    }
                    returnValue.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        /// <summary>
        /// Saves a fee-approval flow after checking that FEE_APPR_DISPLAY_ID is not already used by
        /// a different FEE_APPROVAL_ID. On success resultData holds the id returned through ref.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public FEE_APPROVAL_FLOWQuery UpdateFEE_APPROVAL_FLOW(FEE_APPROVAL_FLOWEntity entity)
        {
            FEE_APPROVAL_FLOWQuery returnValue = new FEE_APPROVAL_FLOWQuery();
            FEE_APPROVAL_FLOWBLL bll = new FEE_APPROVAL_FLOWBLL();
            int id = 0;
            try
            {
                string errormsg = "";
                if (costHeader.IsValid(ref errormsg) == false)
                {
                    returnValue.resultCode = "-1";
                    returnValue.resultMsg = errormsg;
                    return returnValue;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateFEE_APPROVAL_FLOW:传入参数entity=" + entity);

                FEE_APPROVAL_FLOWEntity de = bll.GetFEE_APPROVAL_FLOWByCDID(entity.FEE_APPR_DISPLAY_ID);
                // A match on the same FEE_APPROVAL_ID is the record itself and is allowed. A match
                // held by any other id sets code "0" and a message, and that message is what skips
                // the save below.
                if (de != null && de.FEE_APPROVAL_ID != entity.FEE_APPROVAL_ID)
                {
                    returnValue.resultCode = "0";
                    returnValue.resultMsg = "该核价费用单号已经存在。";
                }

                if (string.IsNullOrEmpty(returnValue.resultMsg))
                {
                    if (bll.UpdateFEE_APPROVAL_FLOW(entity, ref id) > 0)
                    {
                        returnValue.resultCode = "1";
                        returnValue.resultData = id;
                    }
                    else
                    {
                        returnValue.resultCode = "0";
                    }
                    // Cleared on both save outcomes, so a save that affects nothing returns "0"
                    // with no text, unlike the duplicate refusal.
                    returnValue.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnValue.resultCode = "-1";
            }

            return returnValue;
        }

        #endregion
    }
}
