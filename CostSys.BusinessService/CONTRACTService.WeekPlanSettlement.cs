/*
 * Exposes SOAP web methods for week plans, week-plan flow conditions, contract payment history and
 * settlement queries, each passing its request straight to a business-layer object. Every method
 * follows the same path: it checks the SOAP header bound to costHeader through IsValid, logs its
 * inputs, creates a new business-layer instance, forwards the arguments and maps the outcome to
 * resultCode. "1" means a positive count or a non-null list. "0" means zero rows or a null list.
 * "-1" means a rejected header or any caught exception. Beyond the header each request fills in,
 * no state is shared between calls, and header validation always runs before any data access.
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
    /// CONTRACT 的摘要说明
    /// </summary>
    public partial class CONTRACTService : System.Web.Services.WebService
    {
        #region 周计划

        /// <summary>
        /// Deletes a batch of week plans given as comma-separated integer IDs, but only when every
        /// listed record passes the K2_FLAG check. If one record fails, nothing is deleted and the
        /// caller gets "0" with a refusal message.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 删除周计划
        /// </summary>
        /// <param name="weekplan_ids">需要删除的周计划主键ID集合</param>
        /// <returns></returns>
        public WEEKPLANQuery RemoveWEEKPLAN(string weekplan_ids)
        {
            WEEKPLANQuery result = new WEEKPLANQuery();
            WEEKPLANBLL objIBLL = new WEEKPLANBLL();
            try
            {
                string msg = "";
                // A rejected header returns at once with whatever text IsValid wrote into msg,
                // before anything is logged or loaded.
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWEEKPLAN:传入参数weekplan_ids=" + weekplan_ids);
                // Split keeps empty pieces, so input such as "3,5," produces an empty string.
                // int.Parse then throws FormatException, the catch block reports "-1", and no
                // record is deleted.
                List<string> weekplan_lst = weekplan_ids.Split(',').ToList();
                // The check is all-or-nothing. For IDs "3,5,8" where record 5 has a K2_FLAG other
                // than "0", the loop stops at 5 and record 8 is never loaded. The delete below is
                // then skipped, so record 3 is kept too.
                foreach (string weekplan_id in weekplan_lst)
                {
                    WEEKPLANEntity entity = objIBLL.GetWEEKPLANByID(int.Parse(weekplan_id));
                    // A record is deletable only when K2_FLAG is exactly the string "0". Any other
                    // value, null included, blocks the whole batch.
                    if (entity.K2_FLAG != "0")
                    {
                        result.resultMsg = "您无权删除该记录。";
                        result.resultCode = "0";
                        break;
                    }
                }
                // The refusal message is also the loop's signal: the delete runs only while
                // resultMsg is still empty, that is, when no record set it.
                if (string.IsNullOrEmpty(result.resultMsg))
                {
                    // The original string list, not the parsed integers, goes to the business
                    // layer in one call. A positive return becomes "1"; zero or less becomes "0".
                    int count = objIBLL.RemoveWEEKPLAN(weekplan_lst);
                    if (count > 0)
                    {
                        result.resultCode = "1";
                    }
                    else
                    {
                        result.resultCode = "0";
                    }
                    // The message is cleared for both outcomes, so after the delete the caller
                    // tells success from failure by resultCode alone.
                    result.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in full, but resultMsg stays unset. Callers therefore
                // see the same "-1" as a header failure, with no text explaining which one
                // happened.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// Saves a week plan together with its bank, income, outcome and urgent child lists in one
        /// business-layer call. The lists are passed through unchecked, null ones included.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //保存周计划
        public WEEKPLANQuery UpdateWEEKPLAN(WEEKPLANEntity entity, List<WEEKPLAN_BANKEntity> bankList, List<WEEKPLAN_INCOMEEntity> incomeList, List<WEEKPLAN_OUTCOMEEntity> outcomeList, List<WEEKPLAN_URGENTEntity> urgentList)
        {
            WEEKPLANQuery result = new WEEKPLANQuery();
            WEEKPLANBLL objIBLL = new WEEKPLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // entity is joined into the log text through string concatenation, so the log
                // holds its ToString text. A null entity adds empty text here instead of throwing.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateWEEKPLAN:传入参数entity=" + entity);
                // The business layer returns a count. A positive count becomes "1" and anything
                // else "0", with resultMsg cleared either way.
                int count = objIBLL.UpdateWEEKPLAN(entity, bankList, incomeList, outcomeList, urgentList);
                if (count > 0)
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
        /// Returns the week-plan investment records for a date range. begin_date and end_date stay
        /// strings and are forwarded without parsing, so their accepted format is set by the
        /// business layer.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 获取投资计划
        /// </summary>
        /// <param name="begin_date">开始日期</param>
        /// <param name="end_date">结束日期</param>
        /// <returns></returns>
        public WEEKPLANList3 GetWEEKPLANTZByDate(string begin_date, string end_date)
        {
            WEEKPLANList3 result = new WEEKPLANList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetWEEKPLANByCID_FY:传入参数begin_date=" + begin_date + "&end_date=" + end_date);
                WEEKPLANBLL objIBLL = new WEEKPLANBLL();
                List<WEEKPLANEntity3> weekplanLst = objIBLL.GetWEEKPLANTZByDate(begin_date, end_date);
                // Only a null list counts as failure. An empty but non-null list still yields "1"
                // with an empty resultData, so callers must check the list length to find "no
                // rows".
                if (weekplanLst != null)
                {
                    result.resultData = weekplanLst;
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
        /// Starts the payment process for one week plan, forwarding the operator ID and the payment
        /// rows. The business layer can write a reason back through msg.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 发起付款流程
        /// </summary>
        /// <param name="weekplan_id">周计划表ID</param>
        /// <param name="oper_id">操作人ID</param>
        /// <param name="requestpayList">付款子表集合</param>
        /// <returns></returns>
        public WEEKPLANQuery CreatePay(int weekplan_id, int oper_id, List<REQUESTPAYEntity3> requestpayList)
        {
            WEEKPLANQuery result = new WEEKPLANQuery();
            WEEKPLANBLL objIBLL = new WEEKPLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // requestpayList.Count is read while building the log text. A null list therefore
                // throws NullReferenceException before the business layer is reached, and the call
                // returns "-1".
                LogHelper.WriteLog(typeof(BASService), "调用CreatePay:传入参数weekplan_id=" + weekplan_id + "&requestpayList=" + requestpayList.Count);
                // msg, already used by the header check, is handed on by reference. Whatever text
                // the business layer leaves in it becomes resultMsg for both outcomes.
                int count = objIBLL.CreatePay(weekplan_id, oper_id, requestpayList, ref msg);
                if (count > 0)
                {
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // Unlike the other methods here, the message is not cleared, so a caller can
                // receive text alongside "1" as well as "0".
                result.resultMsg = msg;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        #endregion

        #region 流程条件保存

        /// <summary>
        /// Loads the flow-condition entities for obj_id. A null list gives "0"; any non-null list,
        /// even an empty one, gives "1" and becomes resultData.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //流程条件保存
        public WEEKPLAN_CONDITIONList getWEEKPLAN_CONDITIONLst(int obj_id)
        {
            WEEKPLAN_CONDITIONList result = new WEEKPLAN_CONDITIONList();
            WEEKPLAN_CONDITIONBLL objIBLL = new WEEKPLAN_CONDITIONBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用getWEEKPLAN_CONDITIONLst,参数obj_id:" + obj_id);
                List<WEEKPLAN_CONDITIONEntity> resultList = objIBLL.GetWEEKPLAN_CONDITIONLst(obj_id);
                if (resultList != null)
                {
                    result.resultData = resultList;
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
        /// Same shape as the condition list above, but it returns the detail entities for obj_id
        /// through GetWEEKPLAN_CONDITIONByOBJID. The two endpoints are called separately to get
        /// both levels for one obj_id.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //流程条件保存
        public WEEKPLAN_CONDITION_DETAILList getWEEKPLAN_CONDITION_DETAILLst(int obj_id)
        {
            WEEKPLAN_CONDITION_DETAILList result = new WEEKPLAN_CONDITION_DETAILList();
            WEEKPLAN_CONDITIONBLL objIBLL = new WEEKPLAN_CONDITIONBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "getWEEKPLAN_CONDITION_DETAILLst,参数obj_id:" + obj_id);
                List<WEEKPLAN_CONDITION_DETAILEntity> resultList = objIBLL.GetWEEKPLAN_CONDITIONByOBJID(obj_id);
                if (resultList != null)
                {
                    result.resultData = resultList;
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
        /// Removes conditions by an id string that is forwarded without parsing. It is the only
        /// method in this group that fills a failure message when nothing was removed.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        /// <summary>
        /// 删除条件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public WEEKPLAN_CONDITIONQuery RemoveWEEKPLAN_CONDITION(string id)
        {
            WEEKPLAN_CONDITIONQuery result = new WEEKPLAN_CONDITIONQuery();
            WEEKPLAN_CONDITIONBLL objIBLL = new WEEKPLAN_CONDITIONBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWEEKPLAN_CONDITION:传入参数id=" + id);
                // A zero or negative count gives "0" together with the fixed failure text. A
                // positive count gives "1" and an empty message.
                int count = objIBLL.RemoveWEEKPLAN_CONDITION(id);
                if (count > 0)
                {
                    result.resultCode = "1";
                    result.resultMsg = string.Empty;
                }
                else
                {
                    result.resultCode = "0";
                    result.resultMsg = "删除失败!";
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
        /// Looks up condition detail entities by a string id, forwarded unparsed. As with the other
        /// list lookups, only a null result maps to "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //获取条件名称
        public WEEKPLAN_CONDITION_DETAILList getWEEKPLAN_CONDITION_DETAILByID(string id)
        {
            WEEKPLAN_CONDITION_DETAILList result = new WEEKPLAN_CONDITION_DETAILList();
            WEEKPLAN_CONDITIONBLL objIBLL = new WEEKPLAN_CONDITIONBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用getWEEKPLAN_CONDITION_DETAILByID,参数id:" + id);
                List<WEEKPLAN_CONDITION_DETAILEntity> resultList = objIBLL.getWEEKPLAN_CONDITION_DETAILByID(id);
                if (resultList != null)
                {
                    result.resultData = resultList;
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
        /// Saves a condition entity and its detail list mxList through a single business-layer
        /// call. A positive count gives "1"; otherwise "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //流程条件保存
        public WEEKPLAN_CONDITIONQuery SaveWEEKPLAN_CONDITION(WEEKPLAN_CONDITIONEntity entity, List<WEEKPLAN_CONDITION_DETAILEntity> mxList)
        {
            WEEKPLAN_CONDITIONQuery result = new WEEKPLAN_CONDITIONQuery();
            WEEKPLAN_CONDITIONBLL objIBLL = new WEEKPLAN_CONDITIONBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                // Reading entity.CONDITION_NAME for the log means a null entity throws before the
                // save. The call then returns "-1" and nothing is stored.
                LogHelper.WriteLog(typeof(BASService), "调用SaveWEEKPLAN_CONDITION:传入参数name=" + entity.CONDITION_NAME);
                int count = objIBLL.SaveWEEKPLAN_CONDITION(entity, mxList);
                if (count > 0)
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

        #region 付款

        /// <summary>
        /// Gathers a unit's contract-related amounts by running four separate lookups on the same
        /// obj_id. Each lookup creates its own business-layer instance, and the four results are
        /// packed into one INFOEntity9.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        //获取合同历史金额
        public INFOList9 GetInfoByOID(int obj_id)
        {
            INFOList9 result = new INFOList9();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetInfoByOID:传入参数obj_id=" + obj_id);
                List<INFOEntity9> resultList = new List<INFOEntity9>();
                // The lookups run in order: contract, non-contract, request-pay, payment. If one
                // throws, the later ones are skipped and the caller gets "-1" with no partial
                // data.
                List<HTEntity> htList = new INFOBLL().GetHTByOID(obj_id);
                List<WHTEntity> whtList = new INFOBLL().GetNoHTByOID(obj_id);
                List<QKEntity> qkList = new REQUESTPAYBLL().GetQKByOID(obj_id);
                List<FKEntity> fkList = new PAYBLL().GetFKByOID(obj_id);
                // The four lists are stored exactly as returned, null included, on a single
                // INFOEntity9. That entity is wrapped in a one-element list, so clients read
                // resultData[0] to reach ht, wht, qk and fk.
                INFOEntity9 entity = new INFOEntity9();
                entity.ht = htList;
                entity.wht = whtList;
                entity.qk = qkList;
                entity.fk = fkList;
                resultList.Add(entity);
                if (resultList != null)
                {
                    result.resultData = resultList;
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

        #region （2017年2月10日，新增：结算权限）

        /// <summary>
        /// 获取所有结算
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList GetAllSETTLEMENTList()
        {
            // Returns every settlement record with no filter or paging. A null list from the
            // business layer gives "0", and any other list gives "1".
            SETTLEMENTList result = new SETTLEMENTList();
            SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSETTLEMENTList");
                List<SETTLEMENTEntity> objList = objIBLL.GetAllSETTLEMENTList();
                if (objList != null)
                {
                    result.resultData = objList;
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
        /// 查询结算（根据结算ID）
        /// </summary>
        /// <param name="settlement_id">结算ID</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList GetSETTLEMENTByID(int settlement_id)
        {
            SETTLEMENTList result = new SETTLEMENTList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSETTLEMENTByID:传入参数settlement_id=" + settlement_id);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                // The single looked-up entity is wrapped in a list so this method returns the same
                // SETTLEMENTList shape as GetAllSETTLEMENTList. The list holds exactly one
                // element, whatever the lookup returned.
                List<SETTLEMENTEntity> objList = new List<SETTLEMENTEntity>();
                objList.Add(objIBLL.GetSETTLEMENTByID(settlement_id));
                if (objList != null)
                {
                    result.resultData = objList;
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
        /// 获取结算（根据结算或合同编号或组织机构ID）
        ///  结算编号：
        ///合同编号：
        ///组织机构ID：存放一个或多个机构ID，用逗号分隔
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="obj_id">组织机构ID</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList1 GetSETTLEMENTBySCID(string settlement_display_id, string contract_display_id, string obj_id)
        {
            // Filters settlements by settlement number, contract number and unit IDs. obj_id,
            // described as comma-separated IDs, is forwarded here as one string without being
            // split.
            SETTLEMENTList1 result = new SETTLEMENTList1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTBySCID:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&obj_id=" + obj_id);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                List<SETTLEMENTEntity1> objList = objIBLL.GetSETTLEMENTBySCID(settlement_display_id, contract_display_id, obj_id);
                if (objList != null)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取结算数量（根据结算或合同编号或组织机构ID）
        ///  结算编号：
        ///合同编号：
        ///组织机构ID：存放一个或多个机构ID，用逗号分隔
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="obj_id">组织机构ID</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTQuery1 GetSETTLEMENTBySCID_COUNT(string settlement_display_id, string contract_display_id, string obj_id)
        {
            // Returns only the number of settlements that match the same three filters as
            // GetSETTLEMENTBySCID, so a caller can size its paging before fetching pages.
            SETTLEMENTQuery1 result = new SETTLEMENTQuery1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTBySCID:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&obj_id=" + obj_id);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                int objList = objIBLL.GetSETTLEMENTBySCID_COUNT(settlement_display_id, contract_display_id, obj_id);
                // Any nonzero count, negative included, becomes "1" and is copied into resultData.
                // A count of zero gives "0" and leaves resultData at its default. The partner-unit
                // count below tests for a positive value instead.
                if (objList != 0)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取结算（根据结算或合同编号或组织机构ID）分页
        /// 结算编号：
        ///合同编号：
        ///组织机构ID：存放一个或多个机构ID，用逗号分隔
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="obj_id">组织机构ID</param>
        /// <param name="pageIndex">页脚</param>
        /// <param name="pageSize">页行数</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList1 GetSETTLEMENTBySCID_FY(string settlement_display_id, string contract_display_id, string obj_id, int pageIndex, int pageSize)
        {
            // The paged form of GetSETTLEMENTBySCID. pageIndex and pageSize are forwarded with no
            // range check and are not written to the log, so their base and limits are set by the
            // business layer.
            SETTLEMENTList1 result = new SETTLEMENTList1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTBySCID_FY:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&obj_id=" + obj_id);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                List<SETTLEMENTEntity1> objList = objIBLL.GetSETTLEMENTBySCID_FY(settlement_display_id, contract_display_id, obj_id, pageIndex, pageSize);
                if (objList != null)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取结算（根据结算编号或合同编号或乙方单位）
        /// 结算编号：
        ///合同编号：
        ///乙方单位
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="partnera_unit">乙方单位</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList1 GetSETTLEMENTByPARTNERA_UNIT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            // Filters settlements by settlement number, contract number and the partnera_unit
            // text, forwarding all three unchanged. A null list gives "0".
            SETTLEMENTList1 result = new SETTLEMENTList1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTByPARTNERA_UNIT:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&partnera_unit=" + partnera_unit);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                List<SETTLEMENTEntity1> objList = objIBLL.GetSETTLEMENTByPARTNERA_UNIT(settlement_display_id, contract_display_id, partnera_unit);
                if (objList != null)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取结算数量（根据结算编号或合同编号或乙方单位）
        /// 结算编号：
        ///合同编号：
        ///乙方单位
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="partnera_unit">乙方单位</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTQuery1 GetSETTLEMENTByPARTNERA_UNIT_COUNT(string settlement_display_id, string contract_display_id, string partnera_unit)
        {
            // Counts settlements matching the partner-unit filters. It pairs with
            // GetSETTLEMENTByPARTNERA_UNIT_FY the way the SCID count pairs with its paged query.
            SETTLEMENTQuery1 result = new SETTLEMENTQuery1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTByPARTNERA_UNIT_COUNT:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&partnera_unit=" + partnera_unit);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                int objList = objIBLL.GetSETTLEMENTByPARTNERA_UNIT_COUNT(settlement_display_id, contract_display_id, partnera_unit);
                // Only a positive count becomes "1" and fills resultData. Zero or a negative value
                // gives "0", so here a negative return is reported as failure.
                if (objList > 0)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 获取结算（根据结算编号或合同编号或乙方单位）
        /// 结算编号：
        ///合同编号：
        ///乙方单位
        /// </summary>
        /// <param name="settlement_display_id">结算编号</param>
        /// <param name="contract_display_id">合同编号</param>
        /// <param name="partnera_unit">乙方单位</param>
        /// <param name="pageIndex">页脚</param>
        /// <param name="pageSize">页行数</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList1 GetSETTLEMENTByPARTNERA_UNIT_FY(string settlement_display_id, string contract_display_id, string partnera_unit,int pageIndex, int pageSize)
        {
            // The paged form of the partner-unit query. pageIndex and pageSize go to the business
            // layer unchanged and unchecked, and only the three filters appear in the log.
            SETTLEMENTList1 result = new SETTLEMENTList1();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetSETTLEMENTByPARTNERA_UNIT_FY:传入参数settlement_display_id=" + settlement_display_id + "&contract_display_id=" + contract_display_id + "&partnera_unit=" + partnera_unit);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                List<SETTLEMENTEntity1> objList = objIBLL.GetSETTLEMENTByPARTNERA_UNIT_FY(settlement_display_id, contract_display_id, partnera_unit, pageIndex, pageSize);
                if (objList != null)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 根据合同编号获取合同价和结算价
        /// </summary>
        /// <param name="contract_display_id">合同编号</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public SETTLEMENTList2 GetTotalSumByCID(string contract_display_id)
        {
            // Returns the contract and settlement totals as a SETTLEMENTEntity2 list for one
            // contract number, forwarded as given. A null list gives "0", and an empty list still
            // gives "1".
            SETTLEMENTList2 result = new SETTLEMENTList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetTotalSumByCID:传入参数contract_display_id=" + contract_display_id);
                SETTLEMENTBLL objIBLL = new SETTLEMENTBLL();
                List<SETTLEMENTEntity2> objList = objIBLL.GetTotalSumByCID(contract_display_id);
                if (objList != null)
                {
                    result.resultData = objList;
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
                LogHelper.WriteLog(typeof(CONTRACTService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        #endregion
    }
}
