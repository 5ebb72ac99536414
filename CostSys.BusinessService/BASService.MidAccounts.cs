/*
 * Exposes SOAP web methods for account flows, error logs, requests, notifications, system notices,
 * basic middle accounts and bank information, and each one wraps a single business-layer call.
 * Every method runs the same steps in order: it validates the costHeader SOAP header, logs the
 * call, calls a newly created BLL object, and turns the outcome into a resultCode string on a list
 * or query envelope. The code is "1" for a non-null list or a positive affected count, and "0" for
 * a null list or a count of zero or less. It is "-1" when the header check fails or any exception
 * is thrown. The only state the methods share is the costHeader member, which the SoapHeader
 * attribute fills for each incoming request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using CostSys.Business.Entities;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using CostSys.Business.Entities.MID;
using CostSys.Common.BLL.MID;
using CostSys.Business.Entities.MSG;
using CostSys.Common.BLL.MSG;
using CostSys.Business.Entities.ERR;
using CostSys.Common.BLL.ERR;
using CostSys.Business.Entities.WORKFLOW;
using CostSys.Common.BLL.WORKFLOW;

namespace CostSys.BusinessService
{
    /// <summary>
    /// BASService 的摘要说明
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region ACCOUNT_FLOW
        /// <summary>
        /// 根据合同ID，查询一般分包、物资采购、运营租赁、融资租赁资金流水
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_FLOWList2 GetACCOUNT_FLOWByCID_new(int contract_id, string source_flag)
        {
            // The envelope is created before the try so that both the rejection path and the catch
            // block can set a code on it and return it; contract_id and source_flag reach the BLL
            // unchanged.
            ACCOUNT_FLOWList2 queryList = new ACCOUNT_FLOWList2();
            try
            {
                string errorMsg = "";
                // The header check sits inside the try, so an exception thrown while validating is
                // logged and reported as "-1" like any other failure instead of escaping as a SOAP
                // fault.
                if (!costHeader.IsValid(ref errorMsg))
                {
                    // A rejected header is the only path that returns explanatory text, because
                    // resultMsg carries whatever message the validator wrote into errorMsg.
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                // Logging comes after validation, so calls rejected by the header check leave no
                // parameter record in the log.
                LogHelper.WriteLog(typeof(BASService), "调用GetACCOUNT_FLOWByCID:传入参数contract_id=" + contract_id + ";source_flag=" + source_flag);
                List<ACCOUNT_FLOWEntity2> list = new ACCOUNT_FLOWBLL().GetACCOUNT_FLOWByCID_new(contract_id, source_flag);
                // A null list gives "0", but a non-null empty list gives "1" with an empty
                // resultData. Callers must therefore check the item count as well as the code to
                // tell that nothing matched.
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and "0" outcomes, so a non-empty message
                // only ever comes from the header rejection above.
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The full exception goes only to the log. The client gets "-1", and resultMsg is
                // not assigned on this path.
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 根据传入的流水序列号，删除对应的记录
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_FLOWQuery RemoveACCOUNT_FLOW(string glide_nos)
        {
            // Deletes account flow rows named by a comma-separated list of serial numbers and
            // reports only whether the BLL removed at least one row.
            ACCOUNT_FLOWQuery returnQuery = new ACCOUNT_FLOWQuery();
            ACCOUNT_FLOWBLL bll = new ACCOUNT_FLOWBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveACCOUNT_FLOW:传入参数glide_nos=" + glide_nos);
                // The split does no trimming or filtering. "1001,1002" gives ["1001","1002"],
                // "1001, 1002" gives ["1001"," 1002"] with the space kept, "" gives one empty
                // string, and a trailing comma adds an empty item. A null argument throws here,
                // which the catch turns into "-1".
                List<string> glide_no_list = glide_nos.Split(',').ToList();
                // Any positive count yields "1", so removing two of three requested rows looks the
                // same to the caller as removing all three.
                if (bll.RemoveACCOUNT_FLOW(glide_no_list) > 0)
                {
                    returnQuery.resultCode = "1";
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }

        /// <summary>
        /// 更新中间表账户流水表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public ACCOUNT_FLOWQuery UpdateACCOUNT_FLOW(List<ACCOUNT_FLOWEntity> list)
        {
            // The whole incoming list is handed to the BLL in one call, and the response reports
            // only whether the BLL's returned count was positive.
            ACCOUNT_FLOWQuery returnQuery = new ACCOUNT_FLOWQuery();
            ACCOUNT_FLOWBLL bll = new ACCOUNT_FLOWBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                // Concatenating the list writes its type name rather than its items, because
                // List<T> does not override ToString, so the log does not show which rows were
                // sent.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateACCOUNT_FLOW:传入参数list=" + list);
                // The returned count is taken as the number of affected rows: above zero gives
                // "1", and zero or a negative value gives "0".
                if (bll.UpdateACCOUNT_FLOW(list) > 0)
                {
                    returnQuery.resultCode = "1";
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }
        #endregion

        #region 错误日志
        /// <summary>
        /// 查询所有的系统错误日志
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public LOGList GetAllLOGList()
        {
            // Returns every error log record the BLL provides. There are no parameters, so the log
            // line records only the method name.
            LOGList queryList = new LOGList();
            LOGBLL bll = new LOGBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllLOGList");
                // The BLL returns the whole list in one call, and the list is passed to the client
                // as is without paging.
                List<LOGEntity> list = bll.GetAllLOGList();
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 根据传入的errid，查询对应的记录
        /// </summary>
        /// <param name="err_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public LOGList GetLOGByID(int err_id)
        {
            // Looks up one error log record by err_id and returns it in the same list-shaped
            // envelope that GetAllLOGList uses.
            LOGList queryList = new LOGList();           
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetLOGByID:传入参数err_id=" + err_id);
                LOGEntity entity = new LOGBLL().GetLOGByID(err_id);
                // The single record is wrapped in a one-item list because LOGList carries results
                // as a list. The item is added exactly as the BLL returned it, so a lookup that
                // yields null still produces a list with one element.
                var list = new List<LOGEntity>();
                list.Add(entity);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 添加错误日志
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public LOGQuery UpdateLOG(LOGEntity entity)
        {
            // Passes one log entity to the BLL and, on success, returns the identity value the BLL
            // reports back.
            LOGQuery returnQuery = new LOGQuery();
            LOGBLL bll = new LOGBLL();
            // Starts at 0 and is filled by the BLL through the ref argument; its value is only
            // passed on to the client when the affected count is positive.
            int outAutoIncreaseID = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateLOG:传入参数entity=" + entity);
                // For example, if the BLL writes one row and sets the ref value to 57, the
                // response carries resultCode "1" and resultData 57. If it reports 0 rows, the
                // code is "0" and resultData is left unassigned.
                if (bll.UpdateLOG(entity, ref outAutoIncreaseID) > 0)
                {
                    returnQuery.resultCode = "1";
                    returnQuery.resultData = outAutoIncreaseID;
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }
        #endregion

        #region 请求表
        /// <summary>
        /// 根据拟稿人查询所有待办事务
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public REQUESTList GetREQUESTByUID(int user_id)
        {
            // Returns the REQUEST records the BLL finds for the given user_id. The value is passed
            // through without any range check, so 0 or a negative id goes to the BLL as is.
            Business.Entities.WORKFLOW.REQUESTList queryList = new REQUESTList();
            REQUESTBLL bll = new REQUESTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetREQUESTByUID user_id=" + user_id);
                // A null result maps to "0" and any non-null list maps to "1", including an empty
                // list.
                List<REQUESTEntity> list = bll.GetREQUESTByUID(user_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        #endregion

        #region 通知中心
        /// <summary>
        /// 通过提醒用户ID获取所有通知中心消息
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CENTERList GetCENTERListByUID(int user_id)
        {
            // Returns the notification-center messages the BLL finds for user_id, using the same
            // validate, log, query and code steps as the other list lookups.
            CENTERList queryList = new CENTERList();
            CENTERBLL bll = new CENTERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCENTERListByUID user_id=" + user_id);
                // The list from the BLL is placed directly in resultData without any filtering or
                // sorting here.
                List<CENTEREntity> list = bll.GetCENTERListByUID(user_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        /// <summary>
        /// 根据和传入的ID是否为0判断是添加还是修改通知消息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CENTERQuery UpdateCENTER(CENTEREntity entity)
        {
            // Passes the entity to the entity overload of the BLL's UpdateCENTER, which returns an
            // affected count and fills outAID through ref.
            CENTERQuery returnQuery = new CENTERQuery();
            CENTERBLL bll = new CENTERBLL();
            // Stays 0 unless the BLL assigns it, and it is only copied to resultData when the
            // count is positive.
            int outAID = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCENTER:传入参数entity=" + entity);
                // A positive count gives "1" with the returned id in resultData, and zero or less
                // gives "0" with resultData unassigned.
                if (bll.UpdateCENTER(entity, ref outAID) > 0)
                {
                    returnQuery.resultCode = "1";
                    returnQuery.resultData = outAID;
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }

        /// <summary>
        /// 标记阅读通知
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public CENTERQuery UpdateCENTERLst(string glide_nos)
        {
            // Takes a comma-separated list of serial numbers and passes it to the list overload of
            // the BLL's UpdateCENTER, which is a different overload from the one that
            // UpdateCENTER(entity) uses above.
            CENTERQuery returnQuery = new CENTERQuery();
            CENTERBLL bll = new CENTERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCENTER:传入参数glide_nos=" + glide_nos);
                // As in RemoveACCOUNT_FLOW, the split keeps spaces and empty items. For example,
                // "7,,8" becomes ["7","","8"], and a null argument throws and is reported as "-1".
                List<string> glide_no_list = glide_nos.Split(',').ToList();
                // The response only shows whether at least one row was affected, not how many of
                // the listed items were changed.
                if (bll.UpdateCENTER(glide_no_list) > 0)
                {
                    returnQuery.resultCode = "1";
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }
        #endregion

        #region SYS_NOTICE
        /// <summary>
        /// 首页查询系统公告
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public SYSNOTICEList GetSysNotice()
        {
            // Fetches a single notice from the BLL and returns it as a one-item list in the
            // list-shaped envelope.
            SYSNOTICEList queryList = new SYSNOTICEList();
            SYSNOTICEBLL bll = new SYSNOTICEBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetSysNotice");
                var list = new List<SYSNOTICEEntity>();
                // Whatever GetSysNotice returns is added as the single element, so resultData
                // always holds exactly one item on this path, even if that item is null.
                list.Add(bll.GetSysNotice());
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        #endregion

        #region 基本中间账户
        /// <summary>
        /// 获取基本中间账户列表
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTList GetAllMID_ACCOUNTList()
        {
            // The fully qualified name fixes the envelope to the BAS variant of MID_ACCOUNTList,
            // because both the BAS and the MID entity namespaces are imported into this file.
            Business.Entities.BAS.MID_ACCOUNTList queryList = new Business.Entities.BAS.MID_ACCOUNTList();
            MID_ACCOUNTBLL bll = new MID_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllMID_ACCOUNTList");
                // A null list maps to "0" and any other list, including an empty one, maps to "1".
                List<MID_ACCOUNTEntity> list = bll.GetAllMID_ACCOUNTList();
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        /// <summary>
        /// 通过所属公司ID查景基本账户信息
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTList GetMID_ACCOUNTLISTbyCID(int company_id)
        {
            // Passes company_id unchanged to the BLL's GetMID_ACCOUNTLISTbyCid and returns the
            // accounts it finds under the usual result codes.
            Business.Entities.BAS.MID_ACCOUNTList queryList = new Business.Entities.BAS.MID_ACCOUNTList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetMID_ACCOUNTLISTbyCID:传入参数company_id=" + company_id);
                // A new BLL instance is created inline for this single call; no BLL object is kept
                // between requests.
                List<MID_ACCOUNTEntity> list = new MID_ACCOUNTBLL().GetMID_ACCOUNTLISTbyCid(company_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        /// <summary>
        /// 通过对象ID查询基本中间账户
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTList GetMID_ACCOUNTListByOBJ_ID(int obj_id)
        {
            // Passes obj_id unchanged to the BLL and returns the matching basic middle accounts in
            // the BAS envelope.
            Business.Entities.BAS.MID_ACCOUNTList queryList = new Business.Entities.BAS.MID_ACCOUNTList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetMID_ACCOUNTListByOBJ_ID:传入参数obj_id=" + obj_id);
                // As in the other list lookups, a null list maps to "0" and any other list maps to
                // "1", so callers must check the count to tell that nothing matched.
                List<MID_ACCOUNTEntity> list = new MID_ACCOUNTBLL().GetMID_ACCOUNTListByOBJ_ID(obj_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 根据传入的MID_ACCOUNT_ID，查询对应的记录
        /// </summary>
        /// <param name="mid_account_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTList GetMID_ACCOUNTByID(int mid_account_id)
        {
            // Looks up one basic middle account by mid_account_id and returns it inside the list
            // envelope.
            Business.Entities.BAS.MID_ACCOUNTList queryList = new Business.Entities.BAS.MID_ACCOUNTList();            
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetMID_ACCOUNTByID:传入参数mid_account_id=" + mid_account_id);
                MID_ACCOUNTEntity entity = new MID_ACCOUNTBLL().GetMID_ACCOUNTByID(mid_account_id);
                // The single entity is wrapped in a one-item list to fit the list-typed
                // resultData. It is added exactly as returned, so the list always has one element
                // after this step.
                var list = new List<MID_ACCOUNTEntity>();
                list.Add(entity);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 根据传入的ID字符串组，删除不使用的数据
        /// </summary>
        /// <param name="mid_account_ids"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTQuery RemoveMID_ACCOUNT(string mid_account_ids)
        {
            // Removes basic middle accounts named by a comma-separated id string, and reports
            // whether the BLL removed at least one row.
            Business.Entities.BAS.MID_ACCOUNTQuery returnQuery = new Business.Entities.BAS.MID_ACCOUNTQuery();
            MID_ACCOUNTBLL bll = new MID_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveMID_ACCOUNT:传入参数mid_account_ids=" + mid_account_ids);
                // The ids stay strings after the split; any numeric conversion or rejection of
                // values like " 5" or "" is left to the BLL. For example, "3,4" becomes ["3","4"].
                List<string> mid_account_id_list = mid_account_ids.Split(',').ToList();
                // A positive count gives "1", and zero or less gives "0", so partial removals are
                // not distinguished from complete ones.
                if (bll.RemoveMID_ACCOUNT(mid_account_id_list) > 0)
                {
                    returnQuery.resultCode = "1";
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }

        /// <summary>
        /// 更新基本中间账户表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public Business.Entities.BAS.MID_ACCOUNTQuery UpdateMID_ACCOUNT(Business.Entities.BAS.MID_ACCOUNTEntity entity)
        {
            // Sends one BAS basic middle account entity to the BLL and returns the identity value
            // it reports through ref when the write succeeds.
            Business.Entities.BAS.MID_ACCOUNTQuery returnQuery = new Business.Entities.BAS.MID_ACCOUNTQuery();
            MID_ACCOUNTBLL bll = new MID_ACCOUNTBLL();
            int outAutoIncreaseID = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    returnQuery.resultCode = "-1";
                    returnQuery.resultMsg = errorMsg;
                    return returnQuery;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateMID_ACCOUNT:传入参数entity=" + entity);
                // For example, if the BLL reports one affected row and sets the ref value to 12,
                // the client receives resultCode "1" and resultData 12. A count of 0 gives "0" and
                // leaves the id out.
                if (bll.UpdateMID_ACCOUNT(entity,ref outAutoIncreaseID) > 0)
                {
                    returnQuery.resultCode = "1";
                    returnQuery.resultData = outAutoIncreaseID;
                }
                else
                {
                    returnQuery.resultCode = "0";
                }
                returnQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                returnQuery.resultCode = "-1";
            }
            return returnQuery;
        }
        #endregion

        #region 开户银行信息表

        /// <summary>
        /// 获取开户银行信息表
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public BANK_INFOList getBankInfo()
        {
            // Bank information is read through USERBLL here, and all four bank lookups below use
            // that same class with the same validate, log, query and code steps.
            BANK_INFOList queryList = new BANK_INFOList();
            USERBLL bll = new USERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用getBankInfo");
                // The list is returned in full as the BLL builds it; a null list gives "0" and any
                // other list gives "1".
                List<BANK_INFOEntity> list = bll.GetBankInfo();
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// Returns the bank records USERBLL's GetBankInfoByOBJID finds for obj_id, with obj_id
        /// written to the log and no range check on its value.
        /// </summary>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public BANK_INFOList getBankInfoByOBJID(int obj_id)
        {
            BANK_INFOList queryList = new BANK_INFOList();
            USERBLL bll = new USERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用getBankInfoByOBJID,obj_id=" + obj_id);
                // A null list maps to "0" and any other list, even an empty one, maps to "1".
                List<BANK_INFOEntity> list = bll.GetBankInfoByOBJID(obj_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// Takes a company name string and passes it unchanged to USERBLL's GetBankInfoByCID, so
        /// null or empty names reach the BLL as they are.
        /// </summary>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public BANK_INFOList getBankInfoByCID(string company_name)
        {
            BANK_INFOList queryList = new BANK_INFOList();
            USERBLL bll = new USERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                LogHelper.WriteLog(typeof(BASService), "调用getBankInfoByCID,company_name=" + company_name);
                // The outcome follows the usual mapping: a null list gives "0", any other list
                // gives "1", and exceptions give "-1".
                List<BANK_INFOEntity> list = bll.GetBankInfoByCID(company_name);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        /// <summary>
        /// 通过供应商ID查询收款银行信息集合
        /// </summary>
        /// <param name="supply_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public BANK_INFOList getSupplyBankInfo(string supply_id)
        {
            // Passes supply_id as a string, unchanged, to USERBLL and returns the receiving bank
            // records it finds.
            BANK_INFOList queryList = new BANK_INFOList();
            USERBLL bll = new USERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                // This log line records only the method name, so supply_id cannot be traced from
                // the log for this call.
                LogHelper.WriteLog(typeof(BASService), "调用getSupplyBankInfo");
                List<BANK_INFOEntity> list = bll.GetSupplyBankInfo(supply_id);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }
        /// <summary>
        /// 通过供应商银行账号 及供应商ID查询收款银行信息
        /// </summary>
        /// <param name="bankNum"></param>
        /// <param name="supplyID"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public BANK_INFOList GetSupplyBankInfoByNUM(string bankNum, string supplyID)
        {
            // Passes bankNum and supplyID to the BLL in that order, which matches the order of the
            // parameters here.
            BANK_INFOList queryList = new BANK_INFOList();
            USERBLL bll = new USERBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    queryList.resultCode = "-1";
                    queryList.resultMsg = errorMsg;
                    return queryList;
                }
                // Only the method name is logged, so neither argument appears in the log record
                // for this lookup.
                LogHelper.WriteLog(typeof(BASService), "GetSupplyBankInfoByNUM");
                // A null list gives "0" and any other list gives "1", so a non-matching account
                // number appears as "1" with an empty resultData if the BLL returns an empty list.
                List<BANK_INFOEntity> list = bll.GetSupplyBankInfoByNUM(bankNum, supplyID);
                if (list != null)
                {
                    queryList.resultData = list;
                    queryList.resultCode = "1";
                }
                else
                {
                    queryList.resultCode = "0";
                }
                queryList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                queryList.resultCode = "-1";
            }
            return queryList;
        }

        #endregion
    }
}
