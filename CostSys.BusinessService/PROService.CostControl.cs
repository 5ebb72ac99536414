using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.COST;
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
    public partial class PROService : System.Web.Services.WebService
    {
       #region 删除成本科目表、控制系数表
       /// <summary>
       /// The SoapHeader attribute has ASP.NET fill the costHeader member from the incoming SOAP
       /// header before the body runs, and every web method here checks it first through IsValid.
       /// The result codes used throughout are "-1" for a rejected header or any exception, "0" for
       /// a refused business rule or a write that reported no rows, and "1" for success.
       /// </summary>
       [SoapHeader("costHeader")]
       [WebMethod]
       public COST_ACCOUNTQuery RemoveCOST_ACCOUNT(string ids)
       {
           COST_ACCOUNTQuery query = new COST_ACCOUNTQuery();
           COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();

           // The try block also wraps the header check, so an exception anywhere, including inside
           // IsValid, ends in the catch with resultCode "-1" and only a log entry.
           try {
               string strMsg = "";
               // The header is validated before anything is logged, so rejected calls leave no
               // parameter log. IsValid fills strMsg through the ref argument, and that text is
               // handed back to the caller unchanged.
               if (!costHeader.IsValid(ref strMsg))
               {
                   query.resultCode = "-1";
                   query.resultMsg = strMsg;
                   return query;
               }
               LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_ACCOUNT:传入参数ids=" + ids);
               // The ids are parsed one at a time further down, so an empty string or a stray
               // comma fails there. For example, "" splits into one empty entry and "3,,5" has an
               // empty middle entry. int.Parse throws FormatException on either, the catch returns
               // "-1", and nothing is deleted.
               List<string> list = ids.Split(',').ToList<string>();
               #region  检查目标成本
               // Every id is checked before any delete, so the batch is all-or-nothing. For ids
               // "3,7", if account 3 passes but the object of account 7 already has targets, the
               // result is "0" with the message and account 3 is not deleted either.
               for (int i = 0; i < list.Count; i++)
               {
                   COST_ACCOUNTEntity entity = bll.GetCOST_ACCOUNTByID(int.Parse(list[i]));
                   COST_TARGETBLL tarBll = new COST_TARGETBLL();
                   // The block works at the object level. Any target row for the account's OBJ_ID
                   // refuses the delete, even when the targets were imported for other accounts of
                   // the same object.
                   List<COST_TARGETEntity4> targets = tarBll.GetCOST_TARGETByOID(entity.OBJ_ID);
                   if (targets != null && targets.Count > 0)
                   {
                       query.resultCode = "0";
                       query.resultMsg = "已导入目标成本，无法删除成本科目！";
                       // Leaving at the first blocked id means the ids after it are never looked
                       // up, so a malformed id after a blocked one does not raise the "-1" path.
                       break;
                   }
               }
               #endregion
               // An empty resultMsg is the only signal that no check refused the call, so any new
               // check must write a non-empty message or the delete will still run.
               if (string.IsNullOrEmpty(query.resultMsg))
               {
                   // This overload takes the raw id strings. Any positive affected count counts as
                   // success, so a partial delete of the batch still returns "1".
                   if (bll.RemoveCOST_ACCOUNT(list) > 0)
                   {
                       query.resultCode = "1";
                   }
                   else
                   {
                       query.resultCode = "0";
                   }
                   // The message is cleared on both outcomes. A plain "0" from a write that
                   // changed nothing therefore has no text, while a refusal "0" carries its
                   // message, and clients can tell the two apart that way.
                   query.resultMsg = string.Empty;
               }
               
           }
           catch (Exception ex) {
               // The catch writes no message. The caller gets "-1" with whatever message was
               // already set, which is none on this path.
               LogHelper.WriteLog(typeof(PROService), ex);
               query.resultCode = "-1";
           }
           
           return query;
       }

       [SoapHeader("costHeader")]
       [WebMethod]
       public COST_ACCOUNTQuery RemoveCOST_ACCOUNTByID(int id, int obj_id, int account_id)
       {
           COST_ACCOUNTQuery query = new COST_ACCOUNTQuery();
           COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();

           try {
               string strMsg = "";
               if (!costHeader.IsValid(ref strMsg))
               {
                   query.resultCode = "-1";
                   query.resultMsg = strMsg;
                   return query;
               }
               // GetCurrentMethod().Name resolves to this method's own name at run time. The three
               // arguments are logged in query-string form, joined with '&'.
               LogHelper.WriteLog(typeof(PROService), "调用" + System.Reflection.MethodInfo.GetCurrentMethod().Name + ":传入参数id=" + id +
                   "&obj_id=" + obj_id + "&account_id=" + account_id);
               #region  检查目标成本
               // This check is narrower than the batch remover above. Only target detail rows for
               // this exact object and account pair block the delete. The id passed to the delete
               // below is never compared with obj_id or account_id, so callers must pass the three
               // values for the same account.
               int count = new COST_TARGET_DETAILBLL().GetAllCOST_TARGET_DETAILListByOAID(obj_id, account_id).Count();
               // For example, if two detail rows exist for obj_id 12 and account_id 40, count is
               // 2, the result is "0" with the message, and the delete is skipped.
               if (count > 0)
               {
                   query.resultCode = "0";
                   query.resultMsg = "该科目无法删除，已导入目标成本。";
               }
               #endregion
               if (string.IsNullOrEmpty(query.resultMsg))
               {
                   // This is the single-id overload. Unlike the batch version, it deletes by the
                   // numeric id directly without looking the account up first.
                   if (bll.RemoveCOST_ACCOUNT(id) > 0)
                   {
                       query.resultCode = "1";
                   }
                   else
                   {
                       query.resultCode = "0";
                   }
                   query.resultMsg = string.Empty;
               }

           }
           catch (Exception ex) {
               LogHelper.WriteLog(typeof(PROService), ex);
               query.resultCode = "-1";
           }
           
           return query;
       }
        /// <summary>
        /// 	修改成本科目表, 并返回是否成功和ID
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ACCOUNTQuery UpdateCOST_ACCOUNT(COST_ACCOUNTEntity entity)
        {
            COST_ACCOUNTQuery query = new COST_ACCOUNTQuery();
            COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();
            // The object record is fetched only to read its approval flag before the account
            // write.
            OBJBLL objBll = new OBJBLL();
            int id;
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMsg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_ACCOUNT:传入参数entity=" + entity);
                // The object must carry K2_FLAG "2" before its accounts can be written, and any
                // other value refuses the update with "0". If GetOBJByID yields null, reading
                // K2_FLAG throws and the catch returns "-1".
                if (objBll.GetOBJByID(entity.OBJ_ID).K2_FLAG != "2")
                {
                    query.resultMsg = "该核算对象请先审核再导入。";
                    query.resultCode = "0";
                }

                // This uses the same empty-message convention as the removers: the write runs only
                // when the flag check left no message.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // The out id is copied into resultData only on success. On "0", resultData
                    // keeps whatever the new query object started with.
                    if (bll.UpdateCOST_ACCOUNT(entity, out id) > 0)
                    {
                        query.resultCode = "1";
                        query.resultData = id;
                    }
                    else
                    {
                        query.resultCode = "0";
                    }
                    query.resultMsg = string.Empty;
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 获得所有成本控制系数表列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLList GetAllCOST_CONTROLList()
        {
            // The read-only list methods below all share one shape: header check, log, one
            // business call, then map a null result to "0" and any non-null list to "1".
            COST_CONTROLList list = new COST_CONTROLList();
            COST_CONTROLBLL bll = new COST_CONTROLBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_CONTROLList");
                List<COST_CONTROLEntity> result = bll.GetAllCOST_CONTROLList();
                // Only null counts as failure here. An empty list is still returned with "1", so
                // callers must test the data and not just the code to detect "no rows".
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                // The message is cleared whether the lookup found data or not, so success and a
                // null result both come back without text.
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
                
            }
            return list;
        }

        /// <summary>
        /// 根据单个核算对象获得单个对象的所有成本控制系数表列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLList2 GetCOST_CONTROLByOID(int obj_id)
        {
            COST_CONTROLList2 list = new COST_CONTROLList2();
            COST_CONTROLBLL bll = new COST_CONTROLBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTROLByOID:传入参数obj_id=" + obj_id);
                // Rows come back as COST_CONTROLEntity2, the type the COST_CONTROLList2 wrapper
                // carries. This is not the COST_CONTROLEntity used by the all-rows and by-id
                // methods.
                List<COST_CONTROLEntity2> result = bll.GetCOST_CONTROLByOID(obj_id);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据单个核算对象和成本科目id获得科目所有成本控制系数表列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLList2 GetCOST_CONTROLByOAID(int obj_id, int account_id)
        {
            COST_CONTROLList2 list = new COST_CONTROLList2();
            COST_CONTROLBLL bll = new COST_CONTROLBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTROLByOAID:传入参数obj_id=" + obj_id + "&account_id=" + account_id);
                // Filtering is by both keys together, so the rows are limited to one account
                // within one object.
                List<COST_CONTROLEntity2> result = bll.GetCOST_CONTROLByOAID(obj_id, account_id);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据ID 获得成本控制系数表信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLList GetCOST_CONTROLByID(int id)
        {
            COST_CONTROLList list = new COST_CONTROLList();
            
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_CONTROLByID:传入参数id=" + id);
                // The single entity is wrapped in a new list so it fits the resultData shape of
                // COST_CONTROLList.
                List<COST_CONTROLEntity> single = new List<COST_CONTROLEntity>();
                single.Add(new COST_CONTROLBLL().GetCOST_CONTROLByID(id));
                // The list was just created, so this test always passes. Unless the lookup throws,
                // the caller always gets "1" and a one-element list, and that element is whatever
                // GetCOST_CONTROLByID returned for the id.
                if (single != null)
                {
                    list.resultData = single;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 	删除成本控制系数表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLQuery RemoveCOST_CONTROL(string ids)
        {
            COST_CONTROLQuery query = new COST_CONTROLQuery();
            COST_CONTROLBLL bll = new COST_CONTROLBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMsg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_CONTROL:传入参数ids=" + ids);
                // Splitting works as in RemoveCOST_ACCOUNT: an empty or non-numeric entry makes
                // int.Parse throw, and the call returns "-1" without deleting.
                List<string> list = ids.Split(',').ToList<string>();
                // Each record must still have K2_FLAG "0" to be deletable, and the first one that
                // does not stops the loop and refuses the whole batch. For ids "4,9" where 4 has
                // flag "0" and 9 has flag "2", the result is "0" with the message and neither row
                // is removed.
                foreach (string s in list)
                {
                    // The lookup result is used directly. If it yields null for an id, reading
                    // K2_FLAG throws and the call ends in "-1".
                    var v = bll.GetCOST_CONTROLByID(int.Parse(s));
                    if (v.K2_FLAG != "0")
                    {
                        query.resultMsg = "您无权删除该记录。";
                        query.resultCode = "0";
                        break;
                    }
                }
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // The same strings that passed the check are handed over as the delete list,
                    // so the checked set and the deleted set match.
                    if (bll.RemoveCOST_CONTROL(list) > 0)
                    {
                        query.resultCode = "1";
                    }
                    else
                    {
                        query.resultCode = "0";
                    }
                    query.resultMsg = string.Empty;
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 	修改成本控制系数表, 并返回是否成功和ID
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_CONTROLQuery UpdateCOST_CONTROL(COST_CONTROLEntity entity)
        {
            COST_CONTROLQuery query = new COST_CONTROLQuery();
            COST_CONTROLBLL bll = new COST_CONTROLBLL();
            int id;
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMsg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_CONTROL:传入参数entity=" + entity);
                // No precondition is checked here, unlike UpdateCOST_ACCOUNT, so the affected
                // count from the business layer alone decides between "1" and "0".
                if (bll.UpdateCOST_CONTROL(entity, out id) > 0)
                {
                    query.resultCode = "1";
                    query.resultData = id;
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(PROService), ex);
                query.resultCode = "-1";
            }
            return query;
        }
        #endregion

        #region 成本目标变更

        /// <summary>
        /// 获得所有成本目标变更列表（不包括变更流程表）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOWList GetAllCOST_PLAN_CHANGE_FLOWList()
        {
            // From this region on, log entries are written under the BASService type, not
            // PROService, so they appear under that logger's name.
            COST_PLAN_CHANGE_FLOWList list = new COST_PLAN_CHANGE_FLOWList();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_PLAN_CHANGE_FLOWList");
                List<COST_PLAN_CHANGE_FLOWEntity> result = bll.GetAllCOST_PLAN_CHANGE_FLOWList();
                // As above, only null maps to "0", and an empty list still reports "1".
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据核算对象 id 查找对应成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOWList2 GetCOST_PLAN_CHANGE_FLOWByOID(int hort_glide_no)
        {
            COST_PLAN_CHANGE_FLOWList2 list = new COST_PLAN_CHANGE_FLOWList2();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_FLOWByOID:传入参数hort_glide_no=" + hort_glide_no);
                // The hort_glide_no argument is passed through as the lookup key. It is the only
                // filter applied to the change rows.
                List<COST_PLAN_CHANGE_FLOWEntity2> result = bll.GetCOST_PLAN_CHANGE_FLOWByOID(hort_glide_no);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据 id 查找对应成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOWList GetCOST_PLAN_CHANGE_FLOWByID(int glide_no)
        {
            COST_PLAN_CHANGE_FLOWList list = new COST_PLAN_CHANGE_FLOWList();
            
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_FLOWByID:传入参数glide_no=" + glide_no);
                // As in GetCOST_CONTROLByID, the single lookup result is wrapped in a fresh
                // one-element list. The following null test therefore always passes, and "1" is
                // returned unless the lookup throws.
                List<COST_PLAN_CHANGE_FLOWEntity> single = new List<COST_PLAN_CHANGE_FLOWEntity>();
                single.Add(new COST_PLAN_CHANGE_FLOWBLL().GetCOST_PLAN_CHANGE_FLOWByID(glide_no));
                if (single != null)
                {
                    list.resultData = single;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 	删除成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOWQuery RemoveCOST_PLAN_CHANGE_FLOW(string glide_nos)
        {
            COST_PLAN_CHANGE_FLOWQuery query = new COST_PLAN_CHANGE_FLOWQuery();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();
           
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMsg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCOST_PLAN_CHANGE_FLOW:传入参数glide_nos=" + glide_nos);
                // Unlike the other removers, the strings are passed to the business layer unparsed
                // and no row is looked up first. Malformed entries, such as the single empty entry
                // produced by an empty glide_nos, are not stopped at this level.
                List<string> list = glide_nos.Split(',').ToList<string>();

                {
                    // There is no precondition for this delete, so the result depends only on the
                    // affected count: a positive count gives "1", otherwise "0".
                    if (bll.RemoveCOST_PLAN_CHANGE_FLOW(list) > 0)
                    {
                        query.resultCode = "1";
                    }
                    else
                    {
                        query.resultCode = "0";
                    }
                    query.resultMsg = string.Empty;
                }
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 	修改成本目标变更, 并返回是否成功和ID
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOWQuery UpdateCOST_PLAN_CHANGE_FLOW(COST_PLAN_CHANGE_FLOWEntity entity)
        {
            COST_PLAN_CHANGE_FLOWQuery query = new COST_PLAN_CHANGE_FLOWQuery();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();
            int id;
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMsg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOST_PLAN_CHANGE_FLOW:传入参数entity=" + entity);
                // The id filled by the business call is returned in resultData only when the count
                // is positive, the same contract as the other Update methods.
                if (bll.UpdateCOST_PLAN_CHANGE_FLOW(entity, out id) > 0)
                {
                    query.resultCode = "1";
                    query.resultData = id;
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }
            return query;
        }
        #endregion

        #region 获得新增成本目标变更视图
        /// <summary>
        /// 根据 id 查找对应成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOW_NEWList GetCOST_PLAN_CHANGE_FLOW_NEWByID(int glide_no)
        {
            COST_PLAN_CHANGE_FLOW_NEWList list = new COST_PLAN_CHANGE_FLOW_NEWList();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_FLOW_NEWByID:传入参数hort_glide_no=" + glide_no);
                // Unlike GetCOST_PLAN_CHANGE_FLOWByID, this lookup returns a list directly, so a
                // null result is possible and maps to "0".
                List<COST_PLAN_CHANGE_FLOW_NEWEntity> result = bll.GetCOST_PLAN_CHANGE_FLOW_NEWByID(glide_no);
                if (result != null)
                {
                    list.resultData = result; 
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 根据核算对象 id 查找对应新增成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_FLOW_NEWList GetCOST_PLAN_CHANGE_FLOW_NEWByPID(int plan_id, int obj_id)
        {
            COST_PLAN_CHANGE_FLOW_NEWList list = new COST_PLAN_CHANGE_FLOW_NEWList();
            COST_PLAN_CHANGE_FLOWBLL bll = new COST_PLAN_CHANGE_FLOWBLL();
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_FLOW_NEWByPID:传入参数plan_id=" + plan_id);
                // Both plan_id and obj_id go to the business call, so the rows are narrowed by
                // plan and accounting object together.
                List<COST_PLAN_CHANGE_FLOW_NEWEntity> result = bll.GetCOST_PLAN_CHANGE_FLOW_NEWByPID(plan_id, obj_id);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        #endregion

        #region 成本目标变更表

        /// <summary>
        /// 获得所有成本目标变更列表（不包括变更流程表）
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_HORTList GetAllCOST_PLAN_CHANGE_HORTList()
        {
            COST_PLAN_CHANGE_HORTList list = new COST_PLAN_CHANGE_HORTList();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();

            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_PLAN_CHANGE_HORTList");
                // The null-versus-empty rule is the same here: only a null list reports "0".
                List<COST_PLAN_CHANGE_HORTEntity> result = bll.GetAllCOST_PLAN_CHANGE_HORTList();
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
           
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据核算对象 id 查找对应成本目标变更
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_PLAN_CHANGE_HORTList2 GetCOST_PLAN_CHANGE_HORTByOID(int obj_id)
        {
            COST_PLAN_CHANGE_HORTList2 list = new COST_PLAN_CHANGE_HORTList2();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();
            
            try
            {
                string strMsg = "";
                if (!costHeader.IsValid(ref strMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = strMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_HORTByOID:传入参数obj_id=" + obj_id);
                // Rows come back as the Entity2 variant that COST_PLAN_CHANGE_HORTList2 carries,
                // filtered by the accounting object id alone.
                List<COST_PLAN_CHANGE_HORTEntity2> result = bll.GetCOST_PLAN_CHANGE_HORTByOID(obj_id);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception ex) {
                LogHelper.WriteLog(typeof(BASService), ex);
                list.resultCode = "-1";
                
            }
            return list;
        }
        #endregion


    }
}
