/*
 * Exposes SOAP web methods over cost targets, their detail rows and a change-flow list. Each
 * method checks the costHeader SOAP header, logs its input, calls a freshly created BLL object and
 * packs the outcome into a result object. All methods share one resultCode convention: "-1" when
 * costHeader.IsValid fails (its message goes to resultMsg) or when an exception is caught and
 * logged, "1" when the BLL returns a non-null list or a positive count, and "0" otherwise. The two
 * import methods run a chain of checks that write a failure text into resultMsg. Only an empty
 * resultMsg lets the import reach the BLL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Common.BLL.PRO;
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using Newtonsoft.Json;

namespace CostSys.BusinessService
{
    /// <summary>
    /// PROService 项目目标的摘要说明
    /// </summary>
    public partial class PROService : System.Web.Services.WebService
    {
        #region 成本项目版本度量列表
        #region 新增程序
        /// <summary>
        /// 根据表头GLIDE_NO获取成本项目版本度量列表
        /// </summary>
        /// <param name="hort_glide_no"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_FLOWList3 GetCOST_TARGET_CHANGE_FLOWByHID(int hort_glide_no)
        {
            // The result object is created before the try block, so the header-check return, the
            // normal path and the catch block all hand back this same instance.
            COST_TARGET_CHANGE_FLOWList3 list = new COST_TARGET_CHANGE_FLOWList3();
            try
            {
                string errorMsg = "";
                // IsValid reports failure through its return value and fills errorMsg through the
                // ref argument. The method then returns at once, before logging or touching the
                // BLL.
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_CHANGE_FLOWByHID：传入参数hort_glide_no=" + hort_glide_no.ToString());
                // The BLL's list is passed through unchanged. A null list gives resultCode "0"
                // with no data, while an empty but non-null list still gives "1".
                List<COST_TARGET_CHANGE_FLOWEntity3> result = new COST_TARGET_CHANGE_FLOWBLL().GetCOST_TARGET_CHANGE_FLOWByHID(hort_glide_no);
                if (result != null)
                {
                    list.resultData = result;
                    list.resultCode = "1";
                }
                else
                {
                    list.resultCode = "0";
                }
                // resultMsg is cleared only on the normal path. After an exception it is left
                // unset, and callers must rely on resultCode "-1" alone.
                list.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Any exception from the BLL call is logged with its details, but the caller only
                // receives "-1" and no message text.
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        #endregion
        #region 删除程序
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="glide_nos"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_FLOWQuery RemoveCOST_TARGET_CHANGE_FLOW(string glide_nos)
        {
            COST_TARGET_CHANGE_FLOWQuery resultQuery = new COST_TARGET_CHANGE_FLOWQuery();
            // The BLL instance is created outside the try block, so a failure in its constructor
            // is not caught by this method's handler.
            COST_TARGET_CHANGE_FLOWBLL iBLL = new COST_TARGET_CHANGE_FLOWBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_TARGET_CHANGE_FLOW:传入参数glide_nos=" + glide_nos);
                // The ids are passed on as strings, with no parsing, trimming or removal of
                // blanks. For example, "4,9," yields the three items "4", "9" and "", and all
                // three reach the BLL. A null glide_nos throws here and ends in the catch block
                // with "-1".
                List<string> nos = glide_nos.Split(',').ToList();
                int result = iBLL.RemoveCOST_TARGET_CHANGE_FLOW(nos);
                // A positive count from the BLL gives "1". A count of zero or less gives "0", with
                // no message to tell the caller why.
                if (result > 0)
                {
                    resultQuery.resultCode = "1";
                }
                else
                {
                    resultQuery.resultCode = "0";
                }
                resultQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        #endregion
        #region 修改程序
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_FLOWQuery UpdateCOST_TARGET_CHANGE_FLOW(COST_TARGET_CHANGE_FLOWEntity entity)
        {
            COST_TARGET_CHANGE_FLOWQuery resultQuery = new COST_TARGET_CHANGE_FLOWQuery();
            COST_TARGET_CHANGE_FLOWBLL iBLL = new COST_TARGET_CHANGE_FLOWBLL();
            // Starts at 0 and is written back by the BLL through the ref argument. It reaches the
            // caller only when the update reports a positive count.
            int GLIDE_NO = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                // Concatenating entity into the log text uses its ToString, so the log shows
                // whatever that method yields for the entity.
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_TARGET_CHANGE_FLOW:传入参数entity=" + entity);
                // The BLL decides whether this is an insert or an update and supplies the
                // resulting key through GLIDE_NO. This layer only looks at the returned count.
                int result = iBLL.UpdateCOST_TARGET_CHANGE_FLOW(entity, ref GLIDE_NO);
                if (result > 0)
                {
                    resultQuery.resultCode = "1";
                    // On success the caller gets back the key written by the BLL, not the entity.
                    // This lets a client learn the key of a row it has just saved.
                    resultQuery.resultData = GLIDE_NO;
                }
                else
                {
                    resultQuery.resultCode = "0";
                }
                resultQuery.resultMsg = string.Empty;
            }

            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }

        #endregion
        #endregion

        #region 目标成本明细列表        
        #region 新增程序
        /// <summary>
        /// 查询找目标成本明细列表
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILList GetAllCOST_TARGET_DETAILList()
        {
            COST_TARGET_DETAILList list = new COST_TARGET_DETAILList();
            // The BLL is created before the header check, so it is constructed even for requests
            // that the header check then rejects.
            COST_TARGET_DETAILBLL detailBLL = new COST_TARGET_DETAILBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_TARGET_DETAILList");
                // No filter or paging is applied at this layer. The BLL's list is returned whole,
                // and a null list is the only case that gives "0".
                List<COST_TARGET_DETAILEntity> result = detailBLL.GetAllCOST_TARGET_DETAILList();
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
                LogHelper.WriteLog(typeof(PROService), ex);
                // As with the other read methods, resultData stays unset on failure, so clients
                // must check resultCode before reading the data.
                list.resultCode = "-1";
            }
            return list;
        }
        #endregion
        #region 查询程序
        /// <summary>
        /// 根据ID查询目标成本明细列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILList GetCOST_TARGET_DETAILByID(int id)
        {
            // Uses the same COST_TARGET_DETAILList shape as GetAllCOST_TARGET_DETAILList, so a
            // lookup by id returns a list instead of a single entity.
            COST_TARGET_DETAILList list = new COST_TARGET_DETAILList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_DETAILByID:传入参数id=" + id.ToString());
                List<COST_TARGET_DETAILEntity> listdetail = new List<COST_TARGET_DETAILEntity>();
                // The single entity returned by the BLL is wrapped in a new one-item list, so the
                // reply shares the list shape of the other queries. If the BLL yields null, the
                // list holds one null item.
                listdetail.Add(new COST_TARGET_DETAILBLL().GetCOST_TARGET_DETAILByID(id));
                if (listdetail != null)
                {
                    list.resultData = listdetail;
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 根据OID查询目标成本明细列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="version_type"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILList2 GetCOST_TARGET_DETAILByOID(int obj_id, string version_type)
        {
            // Returns the COST_TARGET_DETAILList2 shape, built from COST_TARGET_DETAILEntity2 rows
            // rather than the COST_TARGET_DETAILEntity rows used by the id lookup.
            COST_TARGET_DETAILList2 list = new COST_TARGET_DETAILList2();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                // The log line records only obj_id and reuses the text of
                // GetCOST_TARGET_DETAILByID. Entries from the two methods therefore read alike,
                // and version_type does not appear in the log.
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_DETAILByID:传入参数obj_id=" + obj_id.ToString());

                // version_type is forwarded unchanged as a string. This layer does not check its
                // value, so an empty or unexpected value goes straight to the BLL.
                List<COST_TARGET_DETAILEntity2> result = new COST_TARGET_DETAILBLL().GetCOST_TARGET_DETAILByOID(obj_id, version_type);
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// Follows the same flow as GetCOST_TARGET_DETAILByOID, but takes no version argument and
        /// calls the BLL's GetCOST_TARGET_DETAILByKOID. It returns the same COST_TARGET_DETAILList2
        /// shape, with "1" for any non-null list and "0" for a null one.
        /// </summary>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILList2 GetCOST_TARGET_DETAILByKOID(int obj_id)
        {
            COST_TARGET_DETAILList2 list = new COST_TARGET_DETAILList2();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_DETAILByKOID:传入参数obj_id=" + obj_id.ToString());

                // obj_id is passed straight through without a range check, so 0 or a negative id
                // still goes to the BLL.
                List<COST_TARGET_DETAILEntity2> result = new COST_TARGET_DETAILBLL().GetCOST_TARGET_DETAILByKOID(obj_id);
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// 根据OID查询目标成本明细列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILList3 GetCOST_TARGET_DETAILByOBID(int obj_id)
        {
            // Returns a third shape, COST_TARGET_DETAILList3 made of COST_TARGET_DETAILEntity3
            // rows. This is a different shape from the ByOID and ByKOID queries, which share
            // COST_TARGET_DETAILList2.
            COST_TARGET_DETAILList3 list = new COST_TARGET_DETAILList3();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_DETAILByOBID:传入参数obj_id=" + obj_id.ToString());

                // A null list from the BLL gives "0", while an empty list gives "1" with no rows,
                // the same rule as the other list queries here.
                List<COST_TARGET_DETAILEntity3> result = new COST_TARGET_DETAILBLL().GetCOST_TARGET_DETAILByOBID(obj_id);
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        #endregion
        #region 修改程序
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGET_DETAILQuery UpdateCOST_TARGET_DETAIL(COST_TARGET_DETAILEntity entity)
        {
            COST_TARGET_DETAILQuery resultQuery = new COST_TARGET_DETAILQuery();
            COST_TARGET_DETAILBLL detailBLL = new COST_TARGET_DETAILBLL();
            // Starts at 0 and is filled by the BLL through the ref argument. It becomes resultData
            // only when the update count is positive.
            int DETAIL_ID = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_TARGET_DETAIL:传入参数entity=" + entity);
                // Same pattern as UpdateCOST_TARGET_CHANGE_FLOW: the BLL's count decides between
                // "1" and "0", and the key comes back through DETAIL_ID.
                int result = detailBLL.UpdateCOST_TARGET_DETAIL(entity, ref DETAIL_ID);
                if (result > 0)
                {
                    resultQuery.resultCode = "1";
                    // The caller receives the detail key rather than the saved entity.
                    resultQuery.resultData = DETAIL_ID;
                }
                else
                {
                    resultQuery.resultCode = "0";
                }
                resultQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        #endregion
        #endregion

        #region 目标成本
        #region 新增程序
        /// <summary>
        /// 查询找目标成本列表
        /// </summary>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGETList GetAllCOST_TARGETList()
        {
            COST_TARGETList list = new COST_TARGETList();
            // The BLL is created ahead of the header check and is reused only for the single list
            // call below.
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_TARGETList");
                // The BLL's full target list is returned with no filtering at this layer. A null
                // list is the only case that gives "0".
                List<COST_TARGETEntity> result = targetBLL.GetAllCOST_TARGETList();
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        #endregion
        #region 查询程序
        /// <summary>
        /// 根据核算对象查询目标成本列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGETList GetCOST_TARGETListByOID(int obj_id)
        {
            COST_TARGETList list = new COST_TARGETList();
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETListByOID:传入参数obj_id=" + obj_id.ToString());
                // obj_id goes to the BLL without a range check, so 0 or a negative id is still
                // looked up.
                List<COST_TARGETEntity> result = targetBLL.GetCOST_TARGETListByOID(obj_id);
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        /// <summary>
        /// 根据ID查询目标成本列表
        /// </summary>
        /// <param name="target_id"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGETList GetCOST_TARGETByID(int target_id)
        {
            // Unlike GetCOST_TARGETListByOID, this method takes a single target_id and answers
            // with a list shape holding one item.
            COST_TARGETList list = new COST_TARGETList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    list.resultCode = "-1";
                    list.resultMsg = errorMsg;
                    return list;
                }
                LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETByID:传入参数target_id=" + target_id.ToString());
                List<COST_TARGETEntity> listTarget = new List<COST_TARGETEntity>();
                // Wraps the single target in a one-item list, as GetCOST_TARGET_DETAILByID does. A
                // null from the BLL becomes a list holding one null item.
                listTarget.Add(new COST_TARGETBLL().GetCOST_TARGETByID(target_id));
                if (listTarget != null)
                {
                    list.resultData = listTarget;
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
                LogHelper.WriteLog(typeof(PROService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
        #endregion
        #region 删除程序
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="target_ids"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGETQuery RemoveCOST_TARGET(string target_ids)
        {
            COST_TARGETQuery resultQuery = new COST_TARGETQuery();
            // One BLL instance serves both the per-id permission lookups and the final batch
            // removal.
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_TARGET:传入参数target_ids=" + target_ids);
                // The ids are split on commas and each one is parsed with int.Parse below. A blank
                // or non-numeric item, as in "3,,5", throws FormatException and ends in the catch
                // block with "-1", before anything is removed.
                List<string> targets = target_ids.Split(',').ToList();
                // Every id is checked before any delete, and a single record whose K2_FLAG is not
                // "0" blocks the whole batch. For "5,7", where record 7 has K2_FLAG "1", the loop
                // sets the message on record 7, breaks, and RemoveCOST_TARGET is never called.
                foreach (string targetid in targets)
                {
                    // If the BLL returns null for an id, reading K2_FLAG throws, and the catch
                    // block reports "-1" with no deletion.
                    COST_TARGETEntity _target = targetBLL.GetCOST_TARGETByID(int.Parse(targetid));
                    if (_target.K2_FLAG != "0")
                    {
                        resultQuery.resultMsg = "您无权删除该记录。";
                        resultQuery.resultCode = "0";
                        break;
                    }
                }
                // On this path only the permission loop can set resultMsg, so an unset message
                // means that every record passed.
                if (string.IsNullOrEmpty(resultQuery.resultMsg))
                {
                    // The string list that was checked above, not the parsed integers, is handed
                    // to the BLL for removal.
                    int result = targetBLL.RemoveCOST_TARGET(targets);
                    if (result > 0)
                    {
                        resultQuery.resultCode = "1";
                    }
                    else
                    {
                        resultQuery.resultCode = "0";
                    }
                    // When a record is blocked, this line is skipped, so the caller keeps the
                    // refusal text together with code "0".
                    resultQuery.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        #endregion
        #region 修改程序
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public COST_TARGETQuery UpdateCOST_TARGET(COST_TARGETEntity entity)
        {
            COST_TARGETQuery resultQuery = new COST_TARGETQuery();
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            // Filled by the BLL through the ref argument and returned as resultData only when the
            // count is positive.
            int TARGET_ID = 0;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_TARGET:传入参数entity=" + entity);
                // The BLL decides how the entity is stored and reports the affected count. This
                // layer does no permission or K2_FLAG check before updating.
                int result = targetBLL.UpdateCOST_TARGET(entity, ref TARGET_ID);
                if (result > 0)
                {
                    resultQuery.resultCode = "1";
                    // The caller gets the target key written back by the BLL.
                    resultQuery.resultData = TARGET_ID;
                }
                else
                {
                    resultQuery.resultCode = "0";
                }
                resultQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        #endregion
        #region 导入EXCEL
        /// <summary>
        /// 导入EXCEL
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public TARGETQuery ImportCOST_TARGET(TARGETEntity entity)
        {
            TARGETQuery resultQuery = new TARGETQuery();
            // The same BLL instance is used for every version lookup and for the final import.
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                LogHelper.WriteLog(typeof(PROService), "调用ImportCOST_TARGET:传入参数COST_TARGETEntity=" + entity);

                //判断版本
                CostSys.Business.Entities.COST.OBJEntity _obj = new CostSys.Common.BLL.COST.OBJBLL().GetOBJByID(entity.OBJ_ID);
                // The OBJ record for entity.OBJ_ID must have K2_FLAG "2" before anything else is
                // checked. Otherwise resultMsg is set, every version block is skipped, and the row
                // checks are not reached. If GetOBJByID returns null, reading K2_FLAG throws and
                // the catch block reports "-1".
                if (_obj.K2_FLAG != "2")
                {
                    resultQuery.resultMsg = "该核算对象尚未核准，无法导入。";
                }
                else
                {
                    //启动版
                    if (entity.VERSION_TYPE == "1")
                    {
                        // For VERSION_TYPE "1", the import is refused when a target of type "2" or
                        // type "3" already exists for the same OBJ_ID.
                        COST_TARGETEntity _target_DY = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        if (targetBLL.GetCOST_TARGETByT("2", entity.OBJ_ID) != null
                            || targetBLL.GetCOST_TARGETByT("3", entity.OBJ_ID) != null)
                        {
                            resultQuery.resultMsg = "启动版或者基本准已存在，无法导入。";
                        }
                    }
                    //基准版
                    if (entity.VERSION_TYPE == "2")
                    {
                        // For VERSION_TYPE "2", an existing type "1" target must have K2_FLAG "2",
                        // and no type "3" target may exist. A missing type "1" target passes the
                        // first check. Both checks run, so when both fail, only the later message
                        // about type "3" is kept.
                        COST_TARGETEntity _target = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        if (_target != null)
                        {
                            if (_target.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "土地版未核准，无法导入。";
                            }
                        }
                        if (targetBLL.GetCOST_TARGETByT("3", entity.OBJ_ID) != null)
                        {
                            resultQuery.resultMsg = "基准版已审核，无法导入。";
                        }
                    }
                    //变更导入
                    if (entity.VERSION_TYPE == "3")
                    {
                        // For VERSION_TYPE "3", three checks run in order, and each failure
                        // overwrites resultMsg: the type "1" approval check, the type "2" approval
                        // check, then whether plan rows exist. For example, with an unapproved
                        // type "1" target and two plan rows, only the plan message reaches the
                        // caller.
                        COST_TARGETEntity _target_DY = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        if (_target_DY != null)
                        {
                            if (_target_DY.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "土地版未核准，无法导入。";
                            }
                        }
                        COST_TARGETEntity _target = targetBLL.GetCOST_TARGETByT("2", entity.OBJ_ID);
                        if (_target != null)
                        {
                            if (_target.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "启动版未核准，无法导入。";
                            }
                        }
                        COST_PLANBLL planBLL = new COST_PLANBLL();
                        // A null list and an empty list both pass; only one or more plan rows for
                        // the OBJ_ID block the import.
                        List<COST_PLANEntity> _plans = planBLL.GetCOST_PLANByOID2(entity.OBJ_ID);
                        if (_plans != null)
                        {
                            if (_plans.Count > 0)
                            {
                                resultQuery.resultMsg = "已分解合约规划，无法导入。";
                            }
                        }
                    }
                }
                // Reached with an empty message when the OBJ and version checks have passed. This
                // includes any VERSION_TYPE other than "1", "2" or "3", which none of the blocks
                // above test.
                if (string.IsNullOrEmpty(resultQuery.resultMsg))
                {
                    // listnum starts at 1 and is raised before each check, so the first detail is
                    // reported as row 2 and the fifth as row 6. A null entity.list makes the
                    // foreach throw, which is reported as "-1".
                    int listnum = 1;
                    foreach (TARGET_DETAIL detail in entity.list)
                    {
                        listnum += 1;
                        //判断标准科目编码不为空
                        if (string.IsNullOrEmpty(detail.ACCOUNT_DISPLAY_ID))
                        {
                            resultQuery.resultMsg = "第" + listnum.ToString() + "行，标准科目编码为空。";
                            // Scanning stops at the first bad row, so only one row error is
                            // returned even when several rows fail.
                            break;
                        }
                        if (string.IsNullOrEmpty(detail.COST_SUM.ToString()))
                        {
                            resultQuery.resultMsg = "第" + listnum.ToString() + "行，成本金额为空。";
                            break;
                        }
                    }
                }
                // The import runs only when the OBJ, version and row checks have all left
                // resultMsg empty.
                if (string.IsNullOrEmpty(resultQuery.resultMsg))
                {
                    // The whole entity, including its detail list, goes to the BLL in one call.
                    // Any exception it throws is logged and reported as "-1".
                    int result = targetBLL.ImportCOST_TARGET(entity);
                    if (result > 0)
                    {
                        resultQuery.resultCode = "1";
                        // Success is the only outcome that returns code "1" together with a
                        // non-empty message. A zero count clears the message.
                        resultQuery.resultMsg = "导入成功";
                    }
                    else
                    {
                        resultQuery.resultCode = "0";
                        resultQuery.resultMsg = string.Empty;
                    }
                }
                else
                {
                    // A validation failure returns "0" and keeps its message in resultMsg. The
                    // non-import methods clear resultMsg on their normal path instead.
                    resultQuery.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        /// <summary>
        /// 导入EXCEL
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [SoapHeaderAttribute("costHeader")]
        [WebMethod]
        public TARGETQuery ImportCOST_TARGET_YT(TARGETEntity entity)
        {
            // Runs the same header, OBJ, version and row checks as ImportCOST_TARGET, in the same
            // order. Only the final BLL call differs: it goes to ImportCOST_TARGET_YT.
            TARGETQuery resultQuery = new TARGETQuery();
            COST_TARGETBLL targetBLL = new COST_TARGETBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    resultQuery.resultCode = "-1";
                    resultQuery.resultMsg = errorMsg;
                    return resultQuery;
                }
                // The log text names ImportCOST_TARGET, so log entries from this method and from
                // ImportCOST_TARGET look the same.
                LogHelper.WriteLog(typeof(PROService), "调用ImportCOST_TARGET:传入参数COST_TARGETEntity=" + entity);

                //判断版本
                CostSys.Business.Entities.COST.OBJEntity _obj = new CostSys.Common.BLL.COST.OBJBLL().GetOBJByID(entity.OBJ_ID);
                // Same gate as in ImportCOST_TARGET: an OBJ whose K2_FLAG is not "2" stops all
                // further checks. A null OBJ throws and is reported as "-1".
                if (_obj.K2_FLAG != "2")
                {
                    resultQuery.resultMsg = "该核算对象尚未核准，无法导入。";
                }
                else
                {
                    //启动版
                    if (entity.VERSION_TYPE == "1")
                    {
                        COST_TARGETEntity _target_DY = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        // For VERSION_TYPE "1", an existing type "2" or type "3" target for the
                        // OBJ_ID blocks the import.
                        if (targetBLL.GetCOST_TARGETByT("2", entity.OBJ_ID) != null
                            || targetBLL.GetCOST_TARGETByT("3", entity.OBJ_ID) != null)
                        {
                            resultQuery.resultMsg = "启动版或者基本准已存在，无法导入。";
                        }
                    }
                    //基准版
                    if (entity.VERSION_TYPE == "2")
                    {
                        COST_TARGETEntity _target = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        if (_target != null)
                        {
                            if (_target.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "土地版未核准，无法导入。";
                            }
                        }
                        // For VERSION_TYPE "2", this check runs after the type "1" approval check
                        // and overwrites its message whenever a type "3" target exists.
                        if (targetBLL.GetCOST_TARGETByT("3", entity.OBJ_ID) != null)
                        {
                            resultQuery.resultMsg = "基准版已审核，无法导入。";
                        }
                    }
                    //变更导入
                    if (entity.VERSION_TYPE == "3")
                    {
                        // For VERSION_TYPE "3", the checks run in the same order as in
                        // ImportCOST_TARGET, and the last failing check decides the message.
                        COST_TARGETEntity _target_DY = targetBLL.GetCOST_TARGETByT("1", entity.OBJ_ID);
                        if (_target_DY != null)
                        {
                            if (_target_DY.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "土地版未核准，无法导入。";
                            }
                        }
                        COST_TARGETEntity _target = targetBLL.GetCOST_TARGETByT("2", entity.OBJ_ID);
                        if (_target != null)
                        {
                            if (_target.K2_FLAG != "2")
                            {
                                resultQuery.resultMsg = "启动版未核准，无法导入。";
                            }
                        }
                        COST_PLANBLL planBLL = new COST_PLANBLL();
                        List<COST_PLANEntity> _plans = planBLL.GetCOST_PLANByOID2(entity.OBJ_ID);
                        // Only a non-empty plan list blocks the import; null and empty lists pass.
                        if (_plans != null)
                        {
                            if (_plans.Count > 0)
                            {
                                resultQuery.resultMsg = "已分解合约规划，无法导入。";
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(resultQuery.resultMsg))
                {
                    // Uses the same row numbering as ImportCOST_TARGET: the first detail is
                    // reported as row 2, and scanning stops at the first bad row.
                    int listnum = 1;
                    foreach (TARGET_DETAIL detail in entity.list)
                    {
                        listnum += 1;
                        //判断标准科目编码不为空
                        if (string.IsNullOrEmpty(detail.ACCOUNT_DISPLAY_ID))
                        {
                            resultQuery.resultMsg = "第" + listnum.ToString() + "行，标准科目编码为空。";
                            break;
                        }
                        if (string.IsNullOrEmpty(detail.COST_SUM.ToString()))
                        {
                            resultQuery.resultMsg = "第" + listnum.ToString() + "行，成本金额为空。";
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(resultQuery.resultMsg))
                {
                    // This is the only step that differs from ImportCOST_TARGET: the checked
                    // entity goes to the BLL's ImportCOST_TARGET_YT.
                    int result = targetBLL.ImportCOST_TARGET_YT(entity);
                    if (result > 0)
                    {
                        resultQuery.resultCode = "1";
                        resultQuery.resultMsg = "导入成功";
                    }
                    else
                    {
                        resultQuery.resultCode = "0";
                        resultQuery.resultMsg = string.Empty;
                    }
                }
                else
                {
                    // Validation failures return "0" and keep their message, the same as in
                    // ImportCOST_TARGET.
                    resultQuery.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                resultQuery.resultCode = "-1";
            }
            return resultQuery;
        }
        #endregion
        #endregion
    }
}
