/*
 * Exposes SOAP web methods over the cost system's business layer for contract plans, plan master
 * rows, plan detail rows, system parameters, menus and user roles. Every method follows the same
 * path: it checks the costHeader SOAP header, logs the call, makes one call into a freshly built
 * BLL object, and wraps the outcome in a typed result envelope. The envelope's resultCode holds
 * the integer of a ReturnMessage value as a string. Fail covers a rejected header or any thrown
 * exception, Error covers a business-level miss, and Success covers a result. The only state the
 * methods share is the costHeader field, which ASP.NET fills from the incoming request's SOAP
 * header before the method body runs, so each call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using System.Data.SqlClient;

namespace CostSys.BusinessService
{
    /// <summary>
    /// BASService 的摘要说明
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region 合约规划
        /// <summary>
        /// 编辑基础合约规划
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeader("costHeader"), WebMethod]
        public CONTRACT_PLANQuery UpdateCONTRACT_PLAN(CONTRACT_PLANEntity entity)
        {
            // The envelope is created before the try block so that the early return, the catch
            // block and the normal path all fill and return the same object. Unlike the other
            // methods, this one never clears resultMsg on success, so it is set only for a header
            // rejection or a duplicate code.
            CONTRACT_PLANQuery strResult = new CONTRACT_PLANQuery();
            // A new BLL instance per call, as in every method here, means nothing is cached or
            // carried between requests.
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            // Declared outside the try because it is an out argument, and it is read only after
            // the write reports affected rows.
            int newId;
            try
            {
                string msg = "";
                // IsValid reports why the header was rejected through msg. Copying it into
                // resultMsg is the only way a caller can tell a header rejection from an
                // exception, since both return Fail. The check runs before logging, so rejected
                // calls leave no call log.
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                // The entity is concatenated into the log text, so what appears depends on how the
                // entity type turns itself into a string.
                LogHelper.WriteLog(typeof(BASService), "调用UpdatePLAN:传入参数entity=" + entity);

                // The plan is looked up by its display code whether the request is an insert or an
                // edit, because both branches below need to know whether the code is already
                // taken. A null entity throws a NullReferenceException here, which the catch turns
                // into Fail.
                CONTRACT_PLANEntity existItem = bll.GetCONTRACT_PLANByDIS_ID(entity.PLAN_DISPLAY_ID);
                // A PLAN_ID of zero is handled as a new plan, so any existing plan with the same
                // display code is a conflict and nothing is written.
                if (entity.PLAN_ID == 0 && existItem != null)
                {
                    // The text means the contract plan code already exists. It is returned with
                    // Error rather than Fail so callers can tell a validation refusal from a
                    // crash.
                    strResult.resultMsg = "合约规划编码已存在。";
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                else if (entity.PLAN_ID != 0 && existItem != null && existItem.PLAN_ID != entity.PLAN_ID)
                {
                    // For an edit, a match is a conflict only when it belongs to another plan.
                    // Editing plan 7 while the code is found on plan 7 falls through to the write,
                    // but finding it on plan 9 is rejected here.
                    strResult.resultMsg = "合约规划编码已存在。";
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                else
                {
                    // The write happens only once the code is known to be free. A positive
                    // affected-row count means success, and newId hands back the key the BLL
                    // reports, which a caller needs after an insert.
                    if (bll.UpdateCONTRACT_PLAN(entity, out newId) > 0)
                    {
                        strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                        // resultData is set only on success, so on Error or Fail it keeps whatever
                        // default the envelope type gives it.
                        strResult.resultData = newId;
                    }
                    else
                    {
                        // Zero affected rows, for example an edit of a PLAN_ID that no longer
                        // exists, is reported as Error with no message.
                        strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the lookup or the write are logged with their details and turned
                // into Fail, so no exception escapes as a SOAP fault.
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }

            return strResult;
        }


        /// <summary>
        /// 根据id获取基础合约规划
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader"), WebMethod]
        public CONTRACT_PLANListFirst GetCONTRACT_PLANByID(int plan_id)
        {
            CONTRACT_PLANListFirst strResult = new CONTRACT_PLANListFirst();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_PLANByID:传入参数plan_id=" + plan_id);
                // The BLL returns a single entity or null, and null is the only not-found signal
                // checked here.
                CONTRACT_PLANEntity entity = new CONTRACT_PLANBLL().GetCONTRACT_PLANByID(plan_id);
                if (entity != null)
                {
                    strResult.resultData = entity;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    // A missing plan returns Error with resultData unset rather than an empty
                    // entity.
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                // resultMsg is cleared on both the success and the not-found path, so a non-empty
                // message on this envelope means the header was rejected.
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        #endregion

        #region 规划主表
        /// <summary>
        /// Returns plan master rows filtered by name, status and type. The three strings pass
        /// straight to the BLL, which decides how empty or null filters are treated. A null list
        /// from the BLL gives Error, while an empty list is still Success with no rows.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLAN_MAINList GetCOST_CONTRACT_PLAN_MAIN(string name, string status, string type)
        {
            COST_CONTRACT_PLAN_MAINList strResult = new COST_CONTRACT_PLAN_MAINList();
            COST_CONTRACT_PLAN_MAINBLL bll = new COST_CONTRACT_PLAN_MAINBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                // Unlike the by-id methods, this log line omits the filter values, so the log
                // cannot show which filters a failing call used.
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLAN_MAIN");
                List<COST_CONTRACT_PLAN_MAINEntity> list = bll.GetAllCOST_CONTRACT_PLAN_MAINList(name, status, type);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }


        /// <summary>
        /// Fetches plan master data for one plan_id but returns it in the list envelope, so callers
        /// read the first element. An id with no rows gives an empty list marked Success, not
        /// Error.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLAN_MAINList GetCOST_CONTRACT_PLAN_MAINByID(int plan_id)
        {
            COST_CONTRACT_PLAN_MAINList strResult = new COST_CONTRACT_PLAN_MAINList();
            COST_CONTRACT_PLAN_MAINBLL bll = new COST_CONTRACT_PLAN_MAINBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLAN_MAINByID");
                // Error is returned only if the BLL hands back null. Whether an unknown id
                // produces null or an empty list is decided in the BLL.
                List<COST_CONTRACT_PLAN_MAINEntity> list = bll.GetCOST_CONTRACT_PLAN_MAINByID(plan_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Same envelope and rules as the by-id method, but it selects plan master rows by obj_id.
        /// Any number of rows, including none, comes back as Success.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLAN_MAINList GetCOST_CONTRACT_PLAN_MAINByOID(int obj_id)
        {
            COST_CONTRACT_PLAN_MAINList strResult = new COST_CONTRACT_PLAN_MAINList();
            COST_CONTRACT_PLAN_MAINBLL bll = new COST_CONTRACT_PLAN_MAINBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                // obj_id is written into the log line so failed lookups can be matched to their
                // input.
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLAN_MAINByOID,obj_id="+obj_id);
                List<COST_CONTRACT_PLAN_MAINEntity> list = bll.GetCOST_CONTRACT_PLAN_MAINByOID(obj_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Returns the detail rows belonging to the plan master identified by plan_id, as a list,
        /// under the same null-versus-empty rule as the master lookups.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLANList GetCOST_CONTRACT_PLANByPID(int plan_id)
        {
            COST_CONTRACT_PLANList strResult = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                // The log text omits plan_id, so calls for different plans look the same in the
                // log.
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLANByPID");
                List<COST_CONTRACT_PLANEntity> list = bll.GetCOST_CONTRACT_PLANByPID(plan_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// WBGL_QDGLTWO
        /// </summary>
        /// <param name="plan_detail_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLANList GetCOST_CONTRACT_PLANInfo(int plan_detail_id)
        {
            COST_CONTRACT_PLANList strResult = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_CONTRACT_PLANInfo,plan_detail_id=" + plan_detail_id);
                // plan_detail_id goes to the BLL's by-id lookup for detail rows. This differs from
                // GetCOST_CONTRACT_PLANByPID, which filters details by their parent plan. The
                // result is still a list, usually read as its first element.
                List<COST_CONTRACT_PLANEntity> list = bll.GetCOST_CONTRACT_PLANByID(plan_detail_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Looks up contract-type rows for an obj_id through the detail BLL and returns them in the
        /// detail list envelope.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLANList GetCONTRACT_TYPE(int obj_id)
        {
            COST_CONTRACT_PLANList strResult = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_TYPE,obj_id=" + obj_id);
                // A null list from the BLL is the only Error case, and an empty list is Success.
                List<COST_CONTRACT_PLANEntity> list = bll.GetCONTRACT_TYPE(obj_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }


        /// <summary>
        /// Passes obj_id to the BLL's GetCONTRACT_TYPE, the same call GetCONTRACT_TYPE makes, and
        /// its log line carries that method's name too. For the same obj_id, both web methods
        /// return the same rows.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLANList GetCONTRACT_TYPEByOID(int obj_id)
        {
            COST_CONTRACT_PLANList strResult = new COST_CONTRACT_PLANList();
            COST_CONTRACT_PLANBLL bll = new COST_CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_TYPE,obj_id=" + obj_id);
                List<COST_CONTRACT_PLANEntity> list = bll.GetCONTRACT_TYPE(obj_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }


        /// <summary>
        /// 编辑应用状态
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        [SoapHeader("costHeader"), WebMethod]
        public COST_CONTRACT_PLAN_MAINQuery UpdateCOST_CONTRACT_PLAN_MAIN(int strID, string status)
        {
            COST_CONTRACT_PLAN_MAINQuery strResult = new COST_CONTRACT_PLAN_MAINQuery();
            COST_CONTRACT_PLAN_MAINBLL bll = new COST_CONTRACT_PLAN_MAINBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOST_CONTRACT_PLAN_MAIN:传入参数strID=" + strID);
                // Writes status onto the plan master row whose id is strID. The status string is
                // passed through without checks here. A positive affected-row count gives Success,
                // and zero rows, for example an unknown id, gives Error.
                if (bll.UpdateStatusByID(strID, status) > 0)
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                // No data is returned for a status change, only the code and an empty message.
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        #endregion

        #region 系统参数
        /// <summary>
        /// Returns every system parameter row with no filter. A null list gives Error and an empty
        /// list gives Success.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public SYS_PARAMSList GetAllSYS_PARAMSList()
        {
            SYS_PARAMSList strResult = new SYS_PARAMSList();
            SYS_PARAMSBLL bll = new SYS_PARAMSBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllSYS_PARAMSList");
                List<SYS_PARAMSEntity> list = bll.GetAllSYS_PARAMSList();
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Fetches one system parameter but returns it in the list envelope, so the caller reads
        /// the single element at index 0.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public SYS_PARAMSList GetSYS_PARAMSByID(int param_id)
        {
            SYS_PARAMSList strResult = new SYS_PARAMSList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSYS_PARAMSByID:传入参数param_id=" + param_id);
                // A new list is built here instead of asking the BLL for one, because the BLL's
                // by-id call returns a single entity.
                List<SYS_PARAMSEntity> list = new List<SYS_PARAMSEntity>();
                // The BLL result is added as the list's only element, whatever it is, so the list
                // always has exactly one entry when this line completes.
                list.Add(new SYS_PARAMSBLL().GetSYS_PARAMSByID(param_id));
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                // resultMsg is cleared on every path that gets past the header check, matching the
                // other read methods.
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Deletes the system parameters whose ids are listed in param_ids, which must be a
        /// comma-separated string.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public SYS_PARAMSQuery RemoveSYS_PARAMS(string param_ids)
        {
            SYS_PARAMSQuery strResult = new SYS_PARAMSQuery();
            SYS_PARAMSBLL bll = new SYS_PARAMSBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveSYS_PARAMS:传入参数param_ids=" + param_ids);
                // Splits on commas only and keeps the pieces as strings without trimming or
                // parsing them. For example, "3,8,12" gives "3", "8" and "12", while "3,,8" keeps
                // an empty string in the middle. A null param_ids throws here, and the catch
                // reports it as Fail.
                List<string> idsList = param_ids.Split(new char[] { ',' }).ToList();
                // Success needs only a positive total from the BLL. It does not check that every
                // listed id was removed, so "3,99" with 99 absent can still report Success.
                if (bll.RemoveSYS_PARAMS(idsList) > 0)
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Saves one system parameter. Whether it inserts or updates is left to the BLL, and unlike
        /// UpdateCONTRACT_PLAN there is no duplicate-code check before the write.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public SYS_PARAMSQuery UpdateSYS_PARAMS(SYS_PARAMSEntity entity)
        {
            SYS_PARAMSQuery strResult = new SYS_PARAMSQuery();
            SYS_PARAMSBLL bll = new SYS_PARAMSBLL();
            int newId;
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateSYS_PARAMS:传入参数entity=" + entity);
                // newId is set by the BLL through the out argument and copied into resultData only
                // when rows were affected.
                if (bll.UpdateSYS_PARAMS(entity, out newId) > 0)
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                    strResult.resultData = newId;
                }
                else
                {
                    // Zero affected rows gives Error, and newId is not returned in that case.
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        #endregion

        #region 菜单
        /// <summary>
        /// Returns every menu row. A null list gives Error, and an empty list is still Success.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public MENUList GetAllMENUList()
        {
            MENUList strResult = new MENUList();
            MENUBLL bll = new MENUBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllMENUList");
                // The BLL call takes no arguments, so any filtering by user or role has to happen
                // in the caller or the BLL.
                List<MENUEntity> list = bll.GetAllMENUList();
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Fetches one menu by menu_id and returns it as a one-element list, following the same
        /// pattern as GetSYS_PARAMSByID.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public MENUList GetMENUByID(int menu_id)
        {
            MENUList strResult = new MENUList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetMENUByID:传入参数menu_id=" + menu_id);
                List<MENUEntity> list = new List<MENUEntity>();
                // The single BLL result becomes the list's only element, so callers read index 0.
                list.Add(new MENUBLL().GetMENUByID(menu_id));
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        /// <summary>
        /// Saves one menu through the BLL, which decides between insert and update, and returns the
        /// resulting id.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public MENUQuery UpdateMENU(MENUEntity entity)
        {
            MENUQuery strResult = new MENUQuery();
            MENUBLL bll = new MENUBLL();
            int newId;
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateMENU:传入参数entity=" + entity);
                // A positive affected-row count gives Success with the id from the BLL in
                // resultData. Zero rows gives Error with no id.
                if (bll.UpdateMENU(entity, out newId) > 0)
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                    strResult.resultData = newId;
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        #endregion

        #region 用户角色
        /// <summary>
        /// Returns every user-role link row. A null list gives Error and an empty list gives
        /// Success.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public OBJ_USER_ROLEList GetAllOBJ_USER_ROLEList()
        {
            OBJ_USER_ROLEList strResult = new OBJ_USER_ROLEList();
            OBJ_USER_ROLEBLL bll = new OBJ_USER_ROLEBLL();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllOBJ_USER_ROLEList");
                List<OBJ_USER_ROLEEntity> list = bll.GetAllOBJ_USER_ROLEList();
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Fetches one user-role row by id and returns it as a one-element list of
        /// OBJ_USER_ROLEEntity.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public OBJ_USER_ROLEList GetOBJ_USER_ROLEByID(int id)
        {
            OBJ_USER_ROLEList strResult = new OBJ_USER_ROLEList();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetOBJ_USER_ROLEByID:传入参数id=" + id);
                List<OBJ_USER_ROLEEntity> list = new List<OBJ_USER_ROLEEntity>();
                // The BLL result is wrapped as the list's single element, so callers read index 0.
                list.Add(new OBJ_USER_ROLEBLL().GetOBJ_USER_ROLEByID(id));
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }


        /// <summary>
        /// Returns the user-role rows for one obj_id using the OBJ_USER_ROLEEntity1 shape and its
        /// own envelope type, not the OBJ_USER_ROLEEntity list the other role methods use.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public OBJ_USER_ROLEList1 getOBJ_USER_ROLEByOID(int obj_id)
        {
            OBJ_USER_ROLEList1 strResult = new OBJ_USER_ROLEList1();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getOBJ_USER_ROLEByOID：传入参数obj_id=" + obj_id);
                // The BLL returns the list directly, so an obj_id with no roles gives an empty
                // list marked Success, and only a null list gives Error.
                List<OBJ_USER_ROLEEntity1> list = new OBJ_USER_ROLEBLL().GetOBJ_USER_ROLEByOID(obj_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions from this method are logged under the PROService type instead of
                // BASService, so its failures are filed under that logger.
                LogHelper.WriteLog(typeof(PROService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }

        /// <summary>
        /// Returns the user-role rows for one user_id in the OBJ_USER_ROLEEntity1 shape, under the
        /// same null-versus-empty rules as the by-object lookup.
        /// </summary>
        [SoapHeader("costHeader"), WebMethod]
        public OBJ_USER_ROLEList1 getOBJ_USER_ROLEByUID(int user_id)
        {
            OBJ_USER_ROLEList1 strResult = new OBJ_USER_ROLEList1();
            try
            {
                string msg = "";
                if (!this.costHeader.IsValid(ref msg))
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
                    strResult.resultMsg = msg;
                    return strResult;
                }

                // The log text labels the incoming user_id as obj_id, so searching the log for
                // this call means looking for that label.
                LogHelper.WriteLog(typeof(BASService), "调用getOBJ_USER_ROLEByUID：传入参数obj_id=" + user_id);
                List<OBJ_USER_ROLEEntity1> list = new OBJ_USER_ROLEBLL().GetOBJ_USER_ROLEByUID(user_id);
                if (list != null)
                {
                    strResult.resultData = list;
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Success).ToString();
                }
                else
                {
                    strResult.resultCode = Convert.ToInt32(ReturnMessage.Error).ToString();
                }
                strResult.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // As in the by-object lookup, failures here are logged under the PROService type.
                LogHelper.WriteLog(typeof(PROService), ex);
                strResult.resultCode = Convert.ToInt32(ReturnMessage.Fail).ToString();
            }
            return strResult;
        }
        #endregion

    }
}
