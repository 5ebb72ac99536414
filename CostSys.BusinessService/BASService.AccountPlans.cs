/*
 * Exposes SOAP web methods that read and write department records, control accounts, accounts,
 * plans and contract plans, each forwarding to a business-logic object and wrapping the outcome in
 * a result envelope with resultCode, resultMsg and resultData. Every method first checks the
 * costHeader SOAP header through IsValid; a failed check returns at once with resultCode "-1" and
 * the header's message, before any logging or data access. After that the call is logged, the
 * business-logic method runs, and its return is mapped to "1" (non-null data or a positive count)
 * or "0" (null data or a count of zero or less). Any exception is logged and turns into "-1", and
 * the catch blocks do not assign resultMsg. Remove methods mostly take a comma-separated id
 * string, and update methods pass back the key that the business layer writes into a ref variable.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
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
    /// BASService 的摘要说明
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region  部门档案
        /// <summary>
        /// 删除部门档案
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DEPTQuery RemoveDEPT(string dept_ids)
        {
            // The envelope is created before the try block so that the catch block can still set
            // its code and return it.
            DEPTQuery query = new DEPTQuery();
            DEPTBLL bll = new DEPTBLL();
            try
            {
                string msg = "";
                // IsValid writes the reason for rejecting the header into msg through ref, and
                // that text becomes resultMsg, so the caller learns why nothing ran.
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                // Logging happens only after the header check passes, so rejected calls leave no
                // call entry in the log.
                LogHelper.WriteLog(typeof(BASService), "调用RemoveDEPT:传入参数dept_ids=" + dept_ids);
                // The split neither trims nor drops empty entries: "3,5" gives ["3","5"], "3,,5"
                // gives ["3","","5"], "3, 5" gives ["3"," 5"], and an empty string gives a list
                // with one empty entry. A null dept_ids throws here and comes back as "-1".
                List<string> array = dept_ids.Split(new char[] { ','}).ToList();
                // The return is read as a count: any positive number is success ("1"), while zero
                // or a negative value gives "0".
                int result = bll.RemoveDEPT(array);
                if (result > 0)
                {
                    query.resultCode = "1";
                }
                else
                {
                    query.resultCode = "0";
                }
                // resultMsg is emptied on both the "1" and "0" branches; the catch path below
                // leaves it as the envelope was created.
                query.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                // The exception details go only to the log. The caller gets the same "-1" code
                // that a rejected header produces, and only the header case fills resultMsg.
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 更新部门档案
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public DEPTQuery UpdateDEPT(DEPTEntity entity)
        {
            DEPTQuery query = new DEPTQuery();
            DEPTBLL bll = new DEPTBLL();
            // retkey starts at 0 and is passed by ref so that UpdateDEPT can write back the key of
            // the saved record.
            int retkey = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                // The entity is concatenated into the log text, so what is logged depends on how
                // the entity type converts to a string.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateDEPT:传入参数entity=" + entity);
                int result = bll.UpdateDEPT(entity, ref retkey);
                if (result > 0)
                {
                    query.resultCode = "1";
                    // The key goes into resultData only when the update reports a positive count;
                    // on "0", resultData keeps its initial value.
                    query.resultData = retkey;
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }


        /// <summary>
        /// NC获取部门列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public NCDEPTList GetNCDEPTList(string name)
        {
            NCDEPTList ncDEPTList = new NCDEPTList();
            DEPTBLL bll = new DEPTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    ncDEPTList.resultCode = "-1";
                    ncDEPTList.resultMsg = msg;
                    return ncDEPTList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetNCDEPTList");
                // name is passed on unchanged, including null or empty, and any filtering is left
                // to GetNCDEPTList.
                List<NCDEPTEntity> array = new DEPTBLL().GetNCDEPTList(name);
                // Only a null list maps to "0". An empty list still yields "1" with an empty
                // resultData, so callers must check the list length to detect no matches.
                if (array != null)
                {
                    ncDEPTList.resultData = array;
                    ncDEPTList.resultCode = "1";
                }
                else
                {
                    ncDEPTList.resultCode = "0";
                }
                ncDEPTList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                ncDEPTList.resultCode = "-1";
            }
            return ncDEPTList;
        }

        /// <summary>
        /// NC根据编码获取部门列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public NCDEPTList GetNCDEPTByCode(string code)
        {
            NCDEPTList ncDEPTList = new NCDEPTList();
            DEPTBLL bll = new DEPTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    ncDEPTList.resultCode = "-1";
                    ncDEPTList.resultMsg = msg;
                    return ncDEPTList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetNCDEPTByCode");
                // The code is passed through as received, and the result is still a list, so a
                // match on one code comes back as a one-element resultData.
                List<NCDEPTEntity> array = new DEPTBLL().GetNCDEPTByCode(code);
                if (array != null)
                {
                    ncDEPTList.resultData = array;
                    ncDEPTList.resultCode = "1";
                }
                else
                {
                    ncDEPTList.resultCode = "0";
                }
                ncDEPTList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                ncDEPTList.resultCode = "-1";
            }
            return ncDEPTList;
        }

        /// <summary>
        /// NC获取部门列表By公司code
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public NCDEPTList GetNCDEPTByC_Code(string company_code ,string dept_code)
        {
            NCDEPTList ncDEPTList = new NCDEPTList();
            DEPTBLL bll = new DEPTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    ncDEPTList.resultCode = "-1";
                    ncDEPTList.resultMsg = msg;
                    return ncDEPTList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetNCDEPTByC_Code");
                // Both codes are passed in the order company code, then department code.
                List<NCDEPTEntity> array = new DEPTBLL().GetNCDEPTByC_Code(company_code, dept_code);
                // The same rule holds here: a null list gives "0", and an empty list gives "1"
                // with no rows.
                if (array != null)
                {
                    ncDEPTList.resultData = array;
                    ncDEPTList.resultCode = "1";
                }
                else
                {
                    ncDEPTList.resultCode = "0";
                }
                ncDEPTList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                ncDEPTList.resultCode = "-1";
            }
            return ncDEPTList;
        }

        #endregion

        #region  控制科目维护

        /// <summary>
        /// 获取所有控制科目列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTROL_ACCOUNTList GetAllCONTROL_ACCOUNTList()
        {
            CONTROL_ACCOUNTList cONTROL_ACCOUNTList = new CONTROL_ACCOUNTList();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    cONTROL_ACCOUNTList.resultCode = "-1";
                    cONTROL_ACCOUNTList.resultMsg = msg;
                    return cONTROL_ACCOUNTList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCONTROL_ACCOUNTList");
                // Takes no filter and returns the whole control-account list from the business
                // layer.
                List<CONTROL_ACCOUNTEntity> array = new CONTROL_ACCOUNTBLL().GetAllCONTROL_ACCOUNTList();
                if (array != null)
                {
                    cONTROL_ACCOUNTList.resultData = array;
                    cONTROL_ACCOUNTList.resultCode = "1";
                }
                else
                {
                    cONTROL_ACCOUNTList.resultCode = "0";
                }
                cONTROL_ACCOUNTList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                cONTROL_ACCOUNTList.resultCode = "-1";
            }
            return cONTROL_ACCOUNTList;
        }

        /// <summary>
        /// 根据ID获取CONTROL_ACCOUNTEntity
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTROL_ACCOUNTListFirst GetCONTROL_ACCOUNTByID(int control_id)
        {
            // Unlike the list methods, this envelope carries one entity in resultData.
            CONTROL_ACCOUNTListFirst CONTROL_ACCOUNTList = new CONTROL_ACCOUNTListFirst();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    CONTROL_ACCOUNTList.resultCode = "-1";
                    CONTROL_ACCOUNTList.resultMsg = msg;
                    return CONTROL_ACCOUNTList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTROL_ACCOUNTByID:传入参数control_id=" + control_id);
                CONTROL_ACCOUNTEntity entity = new CONTROL_ACCOUNTBLL().GetCONTROL_ACCOUNTByID(control_id);
                // A null entity for an unknown control_id gives "0" with resultData left unset.
                if (entity != null)
                {
                    CONTROL_ACCOUNTList.resultData = entity;
                    CONTROL_ACCOUNTList.resultCode = "1";
                }
                else
                {
                    CONTROL_ACCOUNTList.resultCode = "0";
                }
                CONTROL_ACCOUNTList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                CONTROL_ACCOUNTList.resultCode = "-1";
            }
            return CONTROL_ACCOUNTList;
        }
        /// <summary>
        /// 删除CONTROL_ACCOUNT
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTROL_ACCOUNTQuery RemoveCONTROL_ACCOUNT(string  control_ids)
        {
            CONTROL_ACCOUNTQuery query = new CONTROL_ACCOUNTQuery();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCONTROL_ACCOUNT:传入参数control_ids=" + control_ids);
                // Same splitting rules as RemoveDEPT: empty tokens and surrounding spaces reach
                // the business layer as they are, and a null argument ends in "-1".
                List<string> array = control_ids.Split(new char[] { ',' }).ToList();
                // Whether the delete succeeds is judged only by a positive returned count.
                int result = bll.RemoveCONTROL_ACCOUNT(array);
                if (result > 0)
                {
                    query.resultCode = "1";
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 更新CONTROL_ACCOUNT
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTROL_ACCOUNTQuery UpdateCONTROL_ACCOUNT(CONTROL_ACCOUNTEntity entity)
        {
            CONTROL_ACCOUNTQuery query = new CONTROL_ACCOUNTQuery();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            // retkey is filled by UpdateCONTROL_ACCOUNT through ref and returned only on success.
            int retkey = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCONTROL_ACCOUNT:传入参数entity=" + entity);
                int result = bll.UpdateCONTROL_ACCOUNT(entity, ref retkey);
                // A count of zero or less reports "0" and gives the caller no key.
                if (result > 0)
                {
                    query.resultCode = "1";
                    query.resultData = retkey;
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        #endregion

        #region ACCOUNT

        /// <summary>
        /// 获取所有科目列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ACCOUNTList GetAllAccount()
        {
            ACCOUNTList accountList = new ACCOUNTList();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    accountList.resultCode = "-1";
                    accountList.resultMsg = msg;
                    return accountList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllAccount");
                // Accounts are read through CONTROL_ACCOUNTBLL; there is no separate account
                // business object.
                List<ACCOUNTEntity> array = bll.GetAllAccount();
                if (array != null)
                {
                    accountList.resultData = array;
                    accountList.resultCode = "1";
                }
                else
                {
                    accountList.resultCode = "0";
                }
                accountList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                accountList.resultCode = "-1";
            }
            return accountList;
        }

        #region 获取ACCOUNT By MAIN_ID
        /// <summary>
        /// 获取所有ACCOUNT
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ACCOUNTList GetAllAccountByMID(string main_id)
        {
            ACCOUNTList accountList = new ACCOUNTList();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    accountList.resultCode = "-1";
                    accountList.resultMsg = msg;
                    return accountList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllAccount,main_id=" + main_id);
                // Calls the GetAllAccount overload that takes main_id, passing the string exactly
                // as received.
                List<ACCOUNTEntity> array = bll.GetAllAccount(main_id);
                // A null list gives "0"; an empty list still gives "1".
                if (array != null)
                {
                    accountList.resultData = array;
                    accountList.resultCode = "1";
                }
                else
                {
                    accountList.resultCode = "0";
                }
                accountList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                accountList.resultCode = "-1";
            }
            return accountList;
        }
        /// <summary>
        /// 获取所有ACCOUNT By ACCOUNT_ID
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ACCOUNTList GetAccountByID(int account_id)
        {
            ACCOUNTList accountList = new ACCOUNTList();
            CONTROL_ACCOUNTBLL bll = new CONTROL_ACCOUNTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    accountList.resultCode = "-1";
                    accountList.resultMsg = msg;
                    return accountList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllAccountByID:传入参数account_id=" + account_id);
                // A lookup by a single id still produces a list, so resultData here is a list and
                // not a single entity.
                List<ACCOUNTEntity> array = bll.GetAccountByID(account_id);
                if (array != null)
                {
                    accountList.resultData = array;
                    accountList.resultCode = "1";
                }
                else
                {
                    accountList.resultCode = "0";
                }
                accountList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                accountList.resultCode = "-1";
            }
            return accountList;
        }
        #endregion


        #endregion

        #region PLAN

        /// <summary>
        /// 获取所有列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANList GetAllPLANList()
        {
            PLANList pLANList = new PLANList();
            PLANBLL bll = new PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    pLANList.resultCode = "-1";
                    pLANList.resultMsg = msg;
                    return pLANList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllPLANList");
                // The whole plan list is returned without filtering, and the null versus non-null
                // rule decides between "1" and "0".
                List<PLANEntity> array = bll.GetAllPLANList();
                if (array != null)
                {
                    pLANList.resultData = array;
                    pLANList.resultCode = "1";
                }
                else
                {
                    pLANList.resultCode = "0";
                }
                pLANList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                pLANList.resultCode = "-1";
            }
            return pLANList;
        }
        /// <summary>
        /// 根据ID获取PLANEntity
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANListFirst GetPLANByID(int plan_id)
        {
            PLANListFirst pLANList = new PLANListFirst();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    pLANList.resultCode = "-1";
                    pLANList.resultMsg = msg;
                    return pLANList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPLANByID:传入参数plan_id=" + plan_id);
                // Returns one PLANEntity, or "0" when the business layer returns null for that id.
                PLANEntity entity = new PLANBLL().GetPLANByID(plan_id);
                if (entity != null)
                {
                    pLANList.resultData = entity;
                    pLANList.resultCode = "1";
                }
                else
                {
                    pLANList.resultCode = "0";
                }
                pLANList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                pLANList.resultCode = "-1";
            }
            return pLANList;
        }
        /// <summary>
        /// 删除维护
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANQuery RemovePLAN(string plan_ids)
        {
            PLANQuery query = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemovePLAN:传入参数plan_ids=" + plan_ids);
                // Same comma splitting as the other remove methods, with no trimming and no
                // empty-entry removal.
                List<string> array = plan_ids.Split(new char[] { ',' }).ToList();
                // RemovePLAN's return is read as a count, and any value above zero is treated as
                // success.
                int result = bll.RemovePLAN(array);
                if (result > 0)
                {
                    query.resultCode = "1";
                    // Unlike most methods here, resultMsg is set inside each branch rather than
                    // once after the if.
                    query.resultMsg =string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    // Any non-positive result gets the message that the plan is referenced and
                    // cannot be deleted. This method picks that message from the count alone and
                    // does no reference check of its own.
                    query.resultMsg= "合约规划已被引用，不能删除";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 更新规划
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANQuery UpdatePLAN(PLANEntity entity)
        {
            PLANQuery query = new PLANQuery();
            PLANBLL bll = new PLANBLL();
            int retkey = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdatePLAN:传入参数entity=" + entity);
                // Before saving, looks for a plan with the same display code, so that a display
                // code stays unique across plans. A null entity throws here and comes back as
                // "-1".
                PLANEntity checkEntity = bll.GetPLANByDID(entity.PLAN_DISPLAY_ID);
                // PLAN_ID 0 marks a new plan, so any existing plan with the same display code is a
                // clash and the save is skipped.
                if (entity.PLAN_ID == 0 && checkEntity != null)
                {
                    query.resultMsg = "合约规划编码已存在。";
                    query.resultCode = "0";
                }
                else if (entity.PLAN_ID != 0 && checkEntity != null && checkEntity.PLAN_ID != entity.PLAN_ID)
                {
                    query.resultMsg = "合约规划编码已存在。";
                    query.resultCode = "0";
                }
                else
                {
                    // The save runs only after both duplicate checks pass, so rejected requests
                    // never reach UpdatePLAN.
                    int result = bll.UpdatePLAN(entity, ref retkey);
                    if (result > 0)
                    {
                        query.resultCode = "1";
                        // The saved plan's key is returned on success. resultMsg is not assigned
                        // on this path or the "0" path below, so it keeps its initial value.
                        query.resultData = retkey;
                    }
                    else
                    {
                        query.resultCode = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 根据科目ID获取规划列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public PLANList GetPLANByAID(int account_id)
        {
            PLANList pLANList = new PLANList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    pLANList.resultCode = "-1";
                    pLANList.resultMsg = msg;
                    return pLANList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetPLANByAID:传入参数account_id=" + account_id);
                // Plans are filtered by account id, and the result is a list, even though the
                // local variable is named entity.
                List<PLANEntity> entity = new PLANBLL().GetPLANByAID(account_id);
                // A null list gives "0", and an empty list gives "1" with no rows.
                if (entity != null)
                {
                    pLANList.resultData = entity;
                    pLANList.resultCode = "1";
                }
                else
                {
                    pLANList.resultCode = "0";
                }
                pLANList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                pLANList.resultCode = "-1";
            }
            return pLANList;
        }

        #endregion

        #region  CONTRACT_PLAN
        /// <summary>
        /// 获取所有列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_PLANList GetCONTRACT_PLANList()
        {
            CONTRACT_PLANList cONTRACTPLAN = new CONTRACT_PLANList();
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    cONTRACTPLAN.resultCode = "-1";
                    cONTRACTPLAN.resultMsg = msg;
                    return cONTRACTPLAN;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_PLANList");
                // The method name differs from the business call; it returns every contract plan
                // with no filter.
                List<CONTRACT_PLANEntity> array = bll.GetAllCONTRACT_PLANList();
                if (array != null)
                {
                    cONTRACTPLAN.resultData = array;
                    cONTRACTPLAN.resultCode = "1";
                }
                else
                {
                    cONTRACTPLAN.resultCode = "0";
                }
                cONTRACTPLAN.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                cONTRACTPLAN.resultCode = "-1";
            }
            return cONTRACTPLAN;
        }

        /// <summary>
        /// 获取所有列表--根据合约规划名称模糊查询
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_PLANList GetCONTRACT_PLANListByParams(string plan_name)
        {
            CONTRACT_PLANList cONTRACTPLAN = new CONTRACT_PLANList();
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    cONTRACTPLAN.resultCode = "-1";
                    cONTRACTPLAN.resultMsg = msg;
                    return cONTRACTPLAN;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_PLANListByParams,plan_name=" + plan_name);
                // plan_name is passed on as received, and any matching is done in
                // GetAllCONTRACT_PLANListByParams.
                List<CONTRACT_PLANEntity> array = bll.GetAllCONTRACT_PLANListByParams(plan_name);
                if (array != null)
                {
                    cONTRACTPLAN.resultData = array;
                    cONTRACTPLAN.resultCode = "1";
                }
                else
                {
                    cONTRACTPLAN.resultCode = "0";
                }
                cONTRACTPLAN.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                cONTRACTPLAN.resultCode = "-1";
            }
            return cONTRACTPLAN;
        }
        /// <summary>
        /// 获取所有列表--根据合约规划名称模糊查询
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_PLANList GetCONTRACT_PLANListByNAME(string name)
        {
            CONTRACT_PLANList cONTRACTPLAN = new CONTRACT_PLANList();
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    cONTRACTPLAN.resultCode = "-1";
                    cONTRACTPLAN.resultMsg = msg;
                    return cONTRACTPLAN;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCONTRACT_PLANListByNAME");
                // name is passed on as received to a separate business method, so results may
                // differ from the ByParams method above.
                List<CONTRACT_PLANEntity> array = bll.GetAllCONTRACT_PLANListByNAME(name);
                if (array != null)
                {
                    cONTRACTPLAN.resultData = array;
                    cONTRACTPLAN.resultCode = "1";
                }
                else
                {
                    cONTRACTPLAN.resultCode = "0";
                }
                cONTRACTPLAN.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                cONTRACTPLAN.resultCode = "-1";
            }
            return cONTRACTPLAN;
        }
        /// <summary>
        /// 删除维护档案
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public CONTRACT_PLANQuery RemoveCONTRACT_PLAN(int plan_id)
        {
            CONTRACT_PLANQuery query = new CONTRACT_PLANQuery();
            // bll is the BAS-side CONTRACT_PLANBLL from the using directives and performs the
            // actual delete below.
            CONTRACT_PLANBLL bll = new CONTRACT_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(ref msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCONTRACT_PLAN:传入参数plan_id=" + plan_id);
                // Looks up project-side contract plans through the PRO-namespace CONTRACT_PLANBLL,
                // a different class from bll, to find any that refer to this plan_id.
                List<CostSys.Business.Entities.PRO.CONTRACT_PLANEntity> array = new CostSys.Common.BLL.PRO.CONTRACT_PLANBLL().GetCONTRACT_PLANByPLANID(plan_id);
                // Any such reference blocks the deletion and returns "0" before
                // RemoveCONTRACT_PLAN runs, so a referenced plan is never removed. A null or empty
                // list lets the deletion go ahead.
                if (array != null && array.Count > 0)
                {
                    query.resultCode = "0";
                    query.resultMsg = "删除失败,已存在项目引用！";
                    return query;
                }
                // Takes a single integer id, not a comma list like the other remove methods.
                int result = bll.RemoveCONTRACT_PLAN(plan_id);
                if (result > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    // A non-positive count gives "0" with a generic delete-failed message, which
                    // is different from the referenced-by-project message above.
                    query.resultMsg = "删除失败";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                // An exception from either the reference lookup or the delete ends here as "-1"
                // with no message.
                query.resultCode = "-1";
            }
            return query;
        }
        #endregion
    }
}
