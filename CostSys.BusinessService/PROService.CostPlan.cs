/*
 * Exposes SOAP web methods for cost plan change headers, cost plans and target cost change flows.
 * Each method checks the costHeader SOAP header, logs the call, creates a business-layer object
 * for that call, and packs the outcome into a result envelope. All methods share one code
 * convention: "-1" when header validation fails or an exception is caught, "1" on success, and "0"
 * when the data layer returns null or a zero count, or a business rule refuses the request. The
 * remove and update methods read K2_FLAG on the affected records first and call the business
 * layer's write only while resultMsg is still empty, so each check must run before its write.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    public partial class PROService : System.Web.Services.WebService
    {
        /// <summary>
        /// 头标准科目变更主数据列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLAN_CHANGE_HORTList GetAllCOST_PLAN_CHANGE_HORTListByOID(int obj_id)
        {
            // The envelope is created outside the try so the catch can still return it. The catch
            // sets only resultCode to "-1", so the caller gets no message text and the exception
            // detail goes only to the log.
            COST_PLAN_CHANGE_HORTList list = new COST_PLAN_CHANGE_HORTList();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();
            try
            {
                string msg = "";
                // The SoapHeader attribute makes the framework fill costHeader from the request's
                // SOAP header before this body runs. When IsValid fails, its reason comes back
                // through msg and is returned at once, before the business layer is touched.
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_PLAN_CHANGE_HORTList");
                // The business layer's list is returned as it is. A null list gives code "0",
                // while an empty list still counts as success with code "1" and an empty
                // resultData.
                List<COST_PLAN_CHANGE_HORTEntity> result_list = bll.GetAllCOST_PLAN_CHANGE_HORTListByOID(obj_id);
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                // resultMsg is cleared for both the success and no-data outcomes, so callers tell
                // them apart by resultCode alone.
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 根据GLIDE_NO获取头标准科目变更主数据
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLAN_CHANGE_HORTList GetCOST_PLAN_CHANGE_HORTByID(int glide_no)
        {
            COST_PLAN_CHANGE_HORTList list = new COST_PLAN_CHANGE_HORTList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_PLAN_CHANGE_HORTByID:传入参数glide_no=" + glide_no.ToString());
                // A single record is wrapped in a one-element list so the reply uses the same list
                // envelope as GetAllCOST_PLAN_CHANGE_HORTListByOID. Callers read the record from
                // the first entry of resultData.
                List<COST_PLAN_CHANGE_HORTEntity> result_list = new List<COST_PLAN_CHANGE_HORTEntity>();
                result_list.Add(new COST_PLAN_CHANGE_HORTBLL().GetCOST_PLAN_CHANGE_HORTByID(glide_no));
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 删除头标准科目变更主数据
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLAN_CHANGE_HORTQuery RemoveCOST_PLAN_CHANGE_HORT(string glide_nos)
        {
            COST_PLAN_CHANGE_HORTQuery query = new COST_PLAN_CHANGE_HORTQuery();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCOST_PLAN_CHANGE_HORT:传入参数glide_nos=" + glide_nos);
                // glide_nos is a comma-separated list of record numbers; for example, "3,5"
                // becomes ["3","5"]. A null string, an empty entry as in "3,,5", or non-numeric
                // text makes Split or int.Parse throw, which ends in the catch with "-1" before
                // anything is deleted.
                List<string> l = glide_nos.Split(',').ToList();
                foreach (var m in l)
                {
                    var result = bll.GetCOST_PLAN_CHANGE_HORTByID(int.Parse(m));
                    // Every record must have K2_FLAG "0". The loop stops at the first record that
                    // fails, so the message describes only that record, and no record in the batch
                    // is removed.
                    if (result.K2_FLAG != "0")
                    {
                        query.resultMsg = "您无权删除该记录。";
                        query.resultCode = "0";
                        break;
                    }
                    else if (result.CHANGE_GLIDE_NO == 0 || result.CHANGE_GLIDE_NO == null)
                    {
                        query.resultMsg = "该单据为系统自动生成，不允许删除。";
                        query.resultCode = "0";
                        break;
                    }
                }
                // The code goes on only if the per-record loop left resultMsg empty, meaning every
                // listed record passed both tests.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // This second lookup reads only the first number in the list. If that record's
                    // K2_FLAG is "2", the method refuses with "0".
                    var b = bll.GetCOST_PLAN_CHANGE_HORTByID(int.Parse(l.First()));
                    if (b.K2_FLAG == "2")
                    {
                        query.resultCode = "0";
                        query.resultMsg = "已审核，无法删除。";
                    }
                    if (string.IsNullOrEmpty(query.resultMsg))
                    {
                        // The whole list of number strings goes to the business layer in one call.
                        // A positive return count gives "1", zero or less gives "0", and resultMsg
                        // is cleared in either case.
                        if (bll.RemoveCOST_PLAN_CHANGE_HORT(l) > 0)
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
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 更新头标准科目变更主数据
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLAN_CHANGE_HORTQuery UpdateCOST_PLAN_CHANGE_HORT(COST_PLAN_CHANGE_HORTEntity entity, List<COST_PLAN_CHANGE_FLOWEntity> list)
        {
            COST_PLAN_CHANGE_HORTQuery query = new COST_PLAN_CHANGE_HORTQuery();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                // Concatenating entity calls its ToString, so the log shows whatever that
                // produces. A null entity logs as empty text, then fails on the GLIDE_NO read and
                // ends in the catch with "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOST_PLAN_CHANGE_HORT:传入参数entity=" + entity);
                // The approval pre-checks run only when entity.GLIDE_NO is 0. A nonzero GLIDE_NO
                // goes straight to the write.
                if (entity.GLIDE_NO == 0)
                {
                    // Any change record for the same ACCOUNT_ID whose K2_FLAG is not "2" blocks
                    // the save. The break leaves only this loop, so the cost plan check below
                    // still runs.
                    var cp_chang_list = new COST_PLAN_CHANGE_HORTBLL().GetAllCOST_PLAN_CHANGE_HORTListByAID(entity.ACCOUNT_ID);
                    foreach (var cp in cp_chang_list)
                    {
                        if (cp.K2_FLAG != "2")
                        {
                            query.resultMsg = "该标准科目存在没有审核的记录，无法保存";
                            query.resultCode = "0";
                            break;
                        }
                    }
                    // Any cost plan under entity.OBJ_ID whose K2_FLAG is not "2" blocks the save.
                    // When both loops find a blocker, this message overwrites the first; for
                    // example, an unapproved change record plus an unapproved plan returns the
                    // plan message.
                    var cost_plan_list = new COST_PLANBLL().GetCOST_PLANByOID(entity.OBJ_ID);
                    foreach (var cp in cost_plan_list)
                    {
                        if (cp.K2_FLAG != "2")
                        {
                            query.resultMsg = "对应合约规划尚未审核，无法保存";
                            query.resultCode = "0";
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // The header entity and its COST_PLAN_CHANGE_FLOWEntity rows go to the
                    // business layer together in one call. Only a positive count is treated as
                    // success.
                    if (bll.UpdateCOST_PLAN_CHANGE_HORT(entity, list) > 0)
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
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 更新头标准科目变更主数据(新)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLAN_CHANGE_HORTQuery UpdateCOST_PLAN_CHANGE_HORT_NEW(COST_PLAN_CHANGE_HORTEntity entity, List<COST_PLAN_CHANGE_FLOW_NEWEntity> list)
        {
            COST_PLAN_CHANGE_HORTQuery query = new COST_PLAN_CHANGE_HORTQuery();
            COST_PLAN_CHANGE_HORTBLL bll = new COST_PLAN_CHANGE_HORTBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOST_PLAN_CHANGE_HORT_NEW:传入参数entity=" + entity);
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // Unlike UpdateCOST_PLAN_CHANGE_HORT, no approval checks are made on the
                    // account's change records or the object's plans here. The header and its
                    // COST_PLAN_CHANGE_FLOW_NEWEntity rows pass straight to the business layer,
                    // and the same positive-count rule decides "1" or "0".
                    if (bll.UpdateCOST_PLAN_CHANGE_HORT_NEW(entity, list) > 0)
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
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 获取合约规划列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANList GetAllCOST_PLANList()
        {
            COST_PLANList list = new COST_PLANList();
            COST_PLANBLL bll = new COST_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_PLANList");
                // No parameter or filter is passed, so the reply holds whatever
                // GetAllCOST_PLANList returns. A null result gives "0" and an empty one gives "1".
                List<COST_PLANEntity> result_list = bll.GetAllCOST_PLANList();
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 根据GLIDE_NO合约规划列表
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANList GetCOST_PLANByID(int glide_no)
        {
            COST_PLANList list = new COST_PLANList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_PLANByID:传入参数glide_no=" + glide_no.ToString());
                List<COST_PLANEntity> result_list = new List<COST_PLANEntity>();
                // As with the change-header lookup by number, the single plan is wrapped in a
                // one-element list so the reply fits the COST_PLANList envelope.
                result_list.Add(new COST_PLANBLL().GetCOST_PLANByID(glide_no));
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }

        /// <summary>
        /// 根据OBJ_ID获取合约规划列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="target_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANList2 GetCOST_PLANByTID(int obj_id, int account_id, int target_id)
        {
            COST_PLANList2 list = new COST_PLANList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_PLANByTID:传入参数obj_id=" + obj_id.ToString()
                    + "&account_id=" + account_id.ToString() + "&target_id=" + target_id.ToString());
                // The object, account and target ids are passed through without checks. The reply
                // uses COST_PLANList2 because this query returns COST_PLANEntity2 rows rather than
                // COST_PLANEntity.
                List<COST_PLANEntity2> result_list = new COST_PLANBLL().GetCOST_PLANByTID(obj_id, account_id, target_id);
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// This method matches GetCOST_PLANByTID but passes yt_id as a fourth filter to the
        /// business layer's four-argument overload. Its log line reuses the GetCOST_PLANByTID text
        /// and leaves out yt_id, so the two calls look the same in the log.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANList2 GetCOST_PLANByTID1(int obj_id, int account_id, int target_id,int yt_id)
        {
            COST_PLANList2 list = new COST_PLANList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_PLANByTID:传入参数obj_id=" + obj_id.ToString()
                    + "&account_id=" + account_id.ToString() + "&target_id=" + target_id.ToString());
                List<COST_PLANEntity2> result_list = new COST_PLANBLL().GetCOST_PLANByTID(obj_id, account_id, target_id,yt_id);
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 根据OID、AID获取合约规划列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANList3 GetCOST_PLANByOAID(int obj_id, int account_id)
        {
            COST_PLANList3 list = new COST_PLANList3();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_PLANByOAID:传入参数obj_id=" + obj_id.ToString()
                    + "&account_id=" + account_id.ToString() );
                // The object and account ids select COST_PLANEntity3 rows, which are returned in
                // the matching COST_PLANList3 envelope.
                List<COST_PLANEntity3> result_list = new COST_PLANBLL().GetCOST_PLANByOAID(obj_id, account_id);
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 根据GLIDE_NO批量删除合约规划列表
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANQuery RemoveCOST_PLAN(string glide_nos)
        {
            COST_PLANQuery query = new COST_PLANQuery();
            COST_PLANBLL bll = new COST_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_PLAN:传入参数glide_nos=" + glide_nos);
                // The comma-separated parsing works as in RemoveCOST_PLAN_CHANGE_HORT. Null input,
                // empty entries or non-numeric entries throw and return "-1" with nothing removed.
                List<string> l = glide_nos.Split(',').ToList();
                foreach (var m in l)
                {
                    var result = bll.GetCOST_PLANByID(int.Parse(m));
                    // Only plans with K2_FLAG "0" may be deleted, and the first other value stops
                    // the loop with "0". Unlike the change-header removal, there is no
                    // CHANGE_GLIDE_NO test and no second lookup of the first record.
                    if (result.K2_FLAG != "0")
                    {
                        query.resultMsg = "您无权删除该记录。";
                        query.resultCode = "0";
                        break;
                    }
                }
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // The full list of number strings is handed over in one call. A positive count
                    // means at least one row was removed and gives "1".
                    if (bll.RemoveCOST_PLAN(l) > 0)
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
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        ///更新合约规划分解表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANQuery UpdateCOST_PLAN(COST_PLANEntity entity)
        {
            COST_PLANQuery query = new COST_PLANQuery();
            COST_PLANBLL bll = new COST_PLANBLL();
            // PLAN_ID starts at 0 and is filled by the business layer through the out parameter.
            int PLAN_ID = 0;
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_PLAN:传入参数entity=" + entity);
                // The plan number is put into resultData only when the update count is positive.
                // On "0", resultData is not set here.
                if (bll.UpdateCOST_PLAN(entity, out PLAN_ID) > 0)
                {
                    query.resultCode = "1";
                    query.resultData = PLAN_ID;
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                query.resultCode = "-1";
            }
            return query;
        }

        /// <summary>
        /// 根据OBJ_ID更新合约规划列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANQuery UpdateCOST_PLANByID(int obj_id)
        {
            COST_PLANQuery query = new COST_PLANQuery();
            COST_PLANBLL bll = new COST_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_PLANByID:传入参数obj_id=" + obj_id.ToString());
                var target = bll.GetCOST_PLANByOID(obj_id);
                // Every plan under obj_id must point at a COST_TARGET whose K2_FLAG is "2". There
                // is no break, so each plan is checked, and every further match just sets the same
                // message again.
                foreach (var t in target)
                {
                    var entity = new COST_TARGETBLL().GetCOST_TARGETByID(t.TARGET_ID);
                    if (entity.K2_FLAG != "2")
                    {
                        query.resultMsg = "合约规划对应目标成本在审核中，无法自动分解";
                        query.resultCode = "0";

                    }
                }
                // The plans are read a second time for their own flags. Here a plan at "1" or "2"
                // blocks the decomposition, and later plans overwrite earlier messages, so the
                // reply names the last blocking plan's state; for example, plans with flags
                // "1","2","0" return the approved message. Because this loop runs after the target
                // loop, its message also replaces a target message.
                var entitys = bll.GetCOST_PLANByOID(obj_id);
                foreach (var en in entitys)
                {
                    if(en.K2_FLAG=="1")
                    {
                        query.resultMsg = "合约规划在审核中，无法自动分解";
                        query.resultCode = "0";
                    }
                    if (en.K2_FLAG == "2")
                    {
                        query.resultMsg = "合规规划已核准，无法自动分解";
                        query.resultCode = "0";
                    }
                }
                // An object with no plans passes both loops and reaches the write.
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // The business layer's count decides the code: positive gives "1", zero or
                    // less gives "0", and resultMsg is cleared.
                    if (bll.UpdateCOST_PLANByID(obj_id) > 0)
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
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                query.resultCode = "-1";

            }
            return query;
        }

        /// <summary>
        /// Builds the cost plan breakdown for obj_id on behalf of oper_id without the target and
        /// plan flag checks that UpdateCOST_PLANByID makes. Its log line uses the
        /// UpdateCOST_PLANByID text and records only obj_id.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_PLANQuery UpdateCOST_PLANByID_new(int obj_id,int oper_id)
        {
            COST_PLANQuery query = new COST_PLANQuery();
            COST_PLANBLL bll = new COST_PLANBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    query.resultCode = "-1";
                    query.resultMsg = msg;
                    return query;
                }

                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_PLANByID:传入参数obj_id=" + obj_id.ToString());
                
                string msg1 = "";
                if (string.IsNullOrEmpty(query.resultMsg))
                {
                    // msg1 is passed by ref, and the business layer reports a problem by putting
                    // text in it. An empty msg1 means success "1", and any text means "0". That
                    // text, empty or not, becomes resultMsg, unlike the other methods, which clear
                    // resultMsg after the write.
                    bll.CreateCost_planByOID(obj_id,oper_id,ref msg1);
                if (string.IsNullOrEmpty(msg1))
                {
                    query.resultCode = "1";
                }
                else
                {
                    query.resultCode = "0";
                }
                query.resultMsg = msg1;
            }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                query.resultCode = "-1";

            }
            return query;
        }

        /// <summary>
        /// 获取目标成本变更流水
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_TARGET_CHANGE_FLOWList GetAllCOST_TARGET_CHANGE_FLOWList()
        {
            COST_TARGET_CHANGE_FLOWList list = new COST_TARGET_CHANGE_FLOWList();
            COST_TARGET_CHANGE_FLOWBLL bll = new COST_TARGET_CHANGE_FLOWBLL();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_TARGET_CHANGE_FLOWList");
                // This is the unfiltered list read for target cost change flows. A null result
                // gives "0", and an empty list still gives "1".
                List<COST_TARGET_CHANGE_FLOWEntity> result_list = bll.GetAllCOST_TARGET_CHANGE_FLOWList();
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
        /// <summary>
        /// 根据GLIDE_NO目标成本变更流水
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_TARGET_CHANGE_FLOWList GetCOST_TARGET_CHANGE_FLOWByID(int glide_no)
        {
            COST_TARGET_CHANGE_FLOWList list = new COST_TARGET_CHANGE_FLOWList();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_CHANGE_FLOWByID:传入参数glide_no=" + glide_no.ToString());
                List<COST_TARGET_CHANGE_FLOWEntity> result_list = new List<COST_TARGET_CHANGE_FLOWEntity>();
                // The single flow record is wrapped in a one-element list so the reply fits the
                // COST_TARGET_CHANGE_FLOWList envelope.
                result_list.Add(new COST_TARGET_CHANGE_FLOWBLL().GetCOST_TARGET_CHANGE_FLOWByID(glide_no));
                if (result_list != null)
                {
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }

        /// <summary>
        /// 根据OID、AID目标成本变更流水
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_TARGET_CHANGE_FLOWList2 GetCOST_TARGET_CHANGE_FLOWByOID(int obj_id, int account_id)
        {
            COST_TARGET_CHANGE_FLOWList2 list = new COST_TARGET_CHANGE_FLOWList2();
            try
            {
                string msg = "";
                if (!costHeader.IsValid(out msg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = msg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_CHANGE_FLOWByOID：传入参数obj_id="
                    + obj_id.ToString() + "&account_id=" + account_id.ToString());
               // The empty list built here is replaced at once by the business layer's result. The
               // null check below therefore tests what GetCOST_TARGET_CHANGE_FLOWByOID returned,
               // and a null result yields "0".
               List< COST_TARGET_CHANGE_FLOWEntity2> result_list = new List<COST_TARGET_CHANGE_FLOWEntity2>();
               result_list= new COST_TARGET_CHANGE_FLOWBLL().GetCOST_TARGET_CHANGE_FLOWByOID(obj_id, account_id);
                if (result_list != null)
                {
                    // The object and account ids select COST_TARGET_CHANGE_FLOWEntity2 rows, so
                    // the reply uses the COST_TARGET_CHANGE_FLOWList2 envelope rather than the one
                    // used by the by-number lookup.
                    list.resultData = result_list;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                list.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(PROService), e);
                list.resultCode = "-1";

            }
            return list;

        }
    }
}
