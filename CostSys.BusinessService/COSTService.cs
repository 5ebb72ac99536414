/*
 * Exposes the cost-accounting back end as ASMX SOAP web methods covering OBJ records, OBJ_YT
 * records, their change flows, fee transfers with detail lines, and expect flows. Every method
 * follows one pattern: check the costHeader SOAP header with IsValid, log the call, hand the work
 * to a business-layer object created for that call, and wrap the outcome in a response envelope
 * with resultCode, resultMsg and resultData. The codes are "-1" for a rejected header or any
 * caught exception, "1" for success, and "0" for null data or a failed business rule. The only
 * state the methods share is costHeader, which the framework fills per request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.COST;
using CostSys.Common.Utility.Helper;
using CostSys.Common.BLL.COST;
using CostSys.Common.BLL.PRO;
using System.Linq.Expressions;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    /// <summary>
    /// Each web method builds its own BLL instances inside the call, so no data carries over from
    /// one request to the next and the methods can be called in any order.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class COSTService : System.Web.Services.WebService
    {
        /// <summary>
        /// ASP.NET deserializes the incoming SOAP header into this public field before a method
        /// body runs. It does this because each method's SoapHeader attribute names "costHeader",
        /// so the field must stay public and keep exactly this name. IsValid on it gates every
        /// method.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();

        /// <summary>
        /// Returns the full list from OBJBLL.GetAllOBJList. A null list gives resultCode "0", while
        /// any non-null list, including an empty one, gives "1". Because the header check runs
        /// first, a rejected header returns "-1" before anything is logged or queried.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJList GetAllOBJList()
        {
            OBJList objList = new OBJList();
            OBJBLL bll = new OBJBLL();
            try
            {
                string reValue = "";
                // reValue starts empty, and IsValid fills it with the rejection reason, which goes
                // back to the caller as resultMsg.
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetAllOBJList");
                List<OBJEntity> objdatalist = bll.GetAllOBJList();
                if (objdatalist != null)
                {
                    objList.resultData =objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                // resultMsg is cleared on both the data and the null-data paths, so on a normal
                // return only a header rejection carries text.
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and folded into "-1". resultMsg is not assigned on this
                // path, so the caller receives no exception details.
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Fetches the records for one obj_id through OBJBLL.GetOBJByOID and returns them as
        /// OBJEntity3 items, with the same null/"1"/"0" handling. This operation and GetObjByID
        /// further down differ only in letter case and are separate SOAP operations with different
        /// parameters and result types.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJList3 GetOBJByID(int obj_id)
        {
            OBJList3 objList = new OBJList3();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByID:传入参数obj_id=" + obj_id);
                List<OBJEntity3> objdatalist = new OBJBLL().GetOBJByOID(obj_id);
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Deletes the objects named in a comma-separated id string, but refuses the whole batch if
        /// any id still has COST_ACCOUNT rows. Example: obj_ids "3,7", where object 7 has accounts,
        /// gives resultCode "0" with the blocking message, and neither 3 nor 7 is removed.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJQuery RemoveOBJ(string obj_ids)
        {
            OBJQuery objQuery = new OBJQuery();
            OBJBLL bll = new OBJBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用RemoveOBJ:传入参数obj_ids=" + obj_ids);
                // Split keeps the raw strings, and int.Parse runs only in the account check below.
                // A non-numeric entry, or the single empty entry produced by an empty obj_ids,
                // therefore throws FormatException, and the call ends with "-1".
                var idList = obj_ids.Split(',').ToList();
                COST_ACCOUNTBLL cost_bll = new COST_ACCOUNTBLL();
                // Any stops at the first id that has accounts, so later ids are not queried; each
                // id checked costs one COST_ACCOUNTBLL lookup.
                if (idList.Any(id => cost_bll.GetAllCOST_ACCOUNTListByOID(int.Parse(id)).Count > 0))
                {
                    objQuery.resultCode = "0";

                    objQuery.resultMsg = "核算对象存在项目成本科目，无法删除。";
                }
                // The account check signals a failure only through resultMsg, so removal runs only
                // while the message is still empty. bll.RemoveOBJ receives the string list, and a
                // return above zero counts as success.
                if (string.IsNullOrEmpty(objQuery.resultMsg))
                {
                    if (bll.RemoveOBJ(idList) > 0)
                    {
                        objQuery.resultCode = "1";
                    }
                    else
                    {
                        objQuery.resultCode = "0";
                    }
                    objQuery.resultMsg = string.Empty;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Saves one OBJEntity through OBJBLL.UpdateOBJ, which writes an int back through its ref
        /// argument. On a positive return, that value is sent as resultData together with code "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJQuery UpdateOBJ(OBJEntity entity)
        {
            OBJQuery objQuery = new OBJQuery();
            OBJBLL bll = new OBJBLL();
            // o starts at 0 and is read only after UpdateOBJ has returned a positive result.
            int o = new int(); ;
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }

                // The entity is concatenated into the log text, so the log shows whatever the
                // entity's ToString produces.
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateOBJ:传入参数entity=" + entity);
                bool ret = true;
                if (ret)
                {
                    if (bll.UpdateOBJ(entity, ref o) > 0)
                    {
                        objQuery.resultCode = "1";
                        objQuery.resultData = o;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Filters by both company_id and obj_id through OBJBLL.GetObjByID and returns OBJEntity2
        /// items in an OBJList2 envelope; a null result gives "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJList2 GetObjByID(int company_id, int obj_id)
        {
            OBJList2 objList = new OBJList2();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetObjByID:传入参数company_id=" + company_id + "&obj_id=" + obj_id);
                List<OBJEntity2> objdatalist = new OBJBLL().GetObjByID(company_id, obj_id);
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Lists a company's objects through OBJBLL.GetOBJByCID2. The log line names GetOBJByCID2,
        /// the business call, rather than this web method, so search for both names when tracing.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJList3 GetOBJByCID(int company_id)
        {
            OBJList3 objList = new OBJList3();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByCID2:传入参数company_id=" + company_id);
                List<OBJEntity3> objdatalist = new OBJBLL().GetOBJByCID2(company_id);
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Has the same shape as GetAllOBJList but takes its data from OBJBLL.GetAllOBJList2. Both
        /// return OBJList, so callers receive identical envelopes from either source.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJList GetAllOBJList2()
        {
            OBJList objList = new OBJList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetAllOBJList2");
                List<OBJEntity> objdatalist = new OBJBLL().GetAllOBJList2();
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Returns every OBJ_YT row from OBJ_YTBLL.GetAllOBJ_YTList, with the same null/"1"/"0"
        /// handling as the object listings.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YTList GetAllOBJ_YTList()
        {
            OBJ_YTList objList = new OBJ_YTList();
            OBJ_YTBLL bll = new OBJ_YTBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetAllOBJ_YTList");
                List<OBJ_YTEntity> objdatalist = bll.GetAllOBJ_YTList();
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Fetches one OBJ_YT record by id and wraps it in a one-element list, so the response
        /// matches the shape of the list operation.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YTList GetOBJ_YTByID(int id)
        {
            OBJ_YTList objList = new OBJ_YTList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJ_YTByID:传入参数id=" + id);
                List<OBJ_YTEntity> objdatalist = new List<OBJ_YTEntity>();
                // The list is created just above, so the response carries this single element with
                // code "1" whatever the lookup returned; only an exception from the lookup changes
                // the code, to "-1".
                objdatalist.Add(new OBJ_YTBLL().GetOBJ_YTByID(id));
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Unlike RemoveOBJ, this passes the split ids straight to OBJ_YTBLL.RemoveOBJ_YT, with no
        /// dependency check and no parsing here. A return above zero gives "1", anything else "0",
        /// and a null ids string throws and ends as "-1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YTQuery RemoveOBJ_YT(string ids)
        {
            OBJ_YTQuery objQuery = new OBJ_YTQuery();
            OBJ_YTBLL bll = new OBJ_YTBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用RemoveOBJ_YT:传入参数ids=" + ids);
                var idList = ids.Split(',').ToList();
                if (bll.RemoveOBJ_YT(idList) > 0)
                {
                    objQuery.resultCode = "1";
                }
                else
                {
                    objQuery.resultCode = "0";
                }
                objQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Checks an OBJ_YT record against its parent object before saving. It first looks for a
        /// duplicate on the OBJ_ID and YT_ID pair, then runs four area checks, and calls
        /// OBJ_YTBLL.UpdateOBJ_YT only if no rule has set resultMsg. An entity.ID of 0 is treated
        /// as a new record, and any other value as an edit of that record.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YTQuery UpdateOBJ_YT(OBJ_YTEntity entity)
        {
            OBJ_YTQuery objQuery = new OBJ_YTQuery();
            OBJ_YTBLL bll = new OBJ_YTBLL();
            int o = new int(); ;
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateOBJ_YT:传入参数entity=" + entity);

                // model is the existing row for the same OBJ_ID and YT_ID pair, or null; it drives
                // both duplicate checks below.
                OBJ_YTEntity model = bll.GetOBJ_YTByOYID(entity.OBJ_ID, entity.YT_ID);

                // enlist comes from GetObj_YTByOID with the object id and this record's ID. Only
                // its first element's areas are used below, where they are subtracted from the
                // parent's areas together with the incoming values.
                List<OBJ_YTEntity> enlist = bll.GetObj_YTByOID(entity.OBJ_ID, entity.ID);

                // The parent object supplies the four area ceilings: building, floor, sale and
                // comprising area.
                OBJEntity objentity = new OBJBLL().GetOBJByID(entity.OBJ_ID);

                if (entity.ID == 0 && model != null)
                {

                    // A new record (ID 0) is rejected whenever any row with the same OBJ_ID and
                    // YT_ID already exists.
                    objQuery.resultMsg = "业态已存在。";
                    objQuery.resultCode = "0";
                }
                else if (entity.ID != 0 && model != null && model.ID != entity.ID)
                {
                    // For an edit, the matching row counts as a duplicate only when it is a
                    // different record. A row whose ID equals entity.ID is the record being
                    // edited, so it passes on to the area checks.
                    objQuery.resultMsg = "业态已存在。";
                    objQuery.resultCode = "0";
                }
                else if (enlist != null)
                {
                    // Worked example: parent BUILDING_AREA 1000, first enlist entry 600 and
                    // incoming 500 give 1000 - 600 - 500 = -100, which is below zero, so the save
                    // is refused. A remainder of exactly 0 passes, so the total may equal the
                    // parent's area. The checks run in this order and stop at the first failure,
                    // so only one message is reported.
                    if (objentity.BUILDING_AREA - enlist.FirstOrDefault().BUILDING_AREA - entity.BUILDING_AREA < 0)
                    {
                        objQuery.resultMsg = "业态建筑面积之和应小于核算对象建筑面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.FLOOR_AREA - enlist.FirstOrDefault().FLOOR_AREA - entity.FLOOR_AREA < 0)
                    {
                        objQuery.resultMsg = "业态占地面积之和应小于核算对象占地面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.SALE_AREA - enlist.FirstOrDefault().SALE_AREA - entity.SALE_AREA < 0)
                    {
                        objQuery.resultMsg = "业态可售面积之和应小于核算对象可售面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.COMPRISING_AREA - enlist.FirstOrDefault().COMPRISING_AREA - entity.COMPRISING_AREA < 0)
                    {
                        objQuery.resultMsg = "业态套内面积之和应小于核算对象套内面积。";
                        objQuery.resultCode = "0";
                    }
                }
                else
                {
                    // With no enlist, only the incoming areas are compared with the parent's. For
                    // example, SALE_AREA 800 against a parent with 750 gives -50 and is rejected
                    // with the matching sale-area message.
                    if (objentity.BUILDING_AREA - entity.BUILDING_AREA < 0)
                    {
                        objQuery.resultMsg = "业态建筑面积之和应小于核算对象建筑面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.FLOOR_AREA - entity.FLOOR_AREA < 0)
                    {
                        objQuery.resultMsg = "业态占地面积之和应小于核算对象占地面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.SALE_AREA - entity.SALE_AREA < 0)
                    {
                        objQuery.resultMsg = "业态可售面积之和应小于核算对象可售面积。";
                        objQuery.resultCode = "0";
                    }
                    else if (objentity.COMPRISING_AREA - entity.COMPRISING_AREA < 0)
                    {
                        objQuery.resultMsg = "业态套内面积之和应小于核算对象套内面积。";
                        objQuery.resultCode = "0";
                    }

                }
                // Every rejection above sets resultMsg, so an empty message means all rules
                // passed. On success, resultMsg is left unassigned and the value UpdateOBJ_YT
                // writes into o becomes resultData.
                if (string.IsNullOrEmpty(objQuery.resultMsg))
                {
                    if (bll.UpdateOBJ_YT(entity, ref o) > 0)
                    {
                        objQuery.resultCode = "1";
                        objQuery.resultData = o;
                    }
                    else
                    {
                        objQuery.resultCode = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Returns the OBJ_YT rows for one obj_id as OBJ_YTEntity2 items through
        /// OBJ_YTBLL.GetObj_YTByDID. Although its name reads like an object lookup, it returns
        /// OBJ_YT data in an OBJ_YTList2 envelope.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YTList2 GetOBJByOID(int obj_id)
        {
            OBJ_YTList2 objList = new OBJ_YTList2();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }

                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByOID:传入参数obj_id=" + obj_id);
                List<OBJ_YTEntity2> objdatalist = new OBJ_YTBLL().GetObj_YTByDID(obj_id);
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Lists every OBJ_CHANGE_FLOW entry through OBJ_CHANGE_FLOWBLL, with the usual
        /// null/"1"/"0" handling.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_CHANGE_FLOWList GetAllOBJ_CHANGE_FLOWList()
        {
            OBJ_CHANGE_FLOWList objList = new OBJ_CHANGE_FLOWList();
            OBJ_CHANGE_FLOWBLL bll = new OBJ_CHANGE_FLOWBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetAllOBJ_CHANGE_FLOWList");
                List<OBJ_CHANGE_FLOWEntity> objdatalist = bll.GetAllOBJ_CHANGE_FLOWList();
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Looks up one change-flow entry by glide_no and wraps it in a one-element list, in the
        /// same way as GetOBJ_YTByID.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_CHANGE_FLOWList GetOBJ_CHANGE_FLOWByID(int glide_no)
        {
            OBJ_CHANGE_FLOWList objList = new OBJ_CHANGE_FLOWList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJ_CHANGE_FLOWByID:传入参数glide_no=" + glide_no);
                List<OBJ_CHANGE_FLOWEntity> objdatalist = new List<OBJ_CHANGE_FLOWEntity>();
                // The list exists before the null check, so this single lookup result is returned
                // with code "1".
                objdatalist.Add(new OBJ_CHANGE_FLOWBLL().GetOBJ_CHANGE_FLOWByID(glide_no));

                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Saves a change-flow entry. OBJ_CHANGE_FLOWBLL writes a glide_no back through the ref
        /// argument, and that number becomes resultData when the call returns above zero. Unlike
        /// UpdateOBJ, a non-positive return is reported explicitly as "0".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_CHANGE_FLOWQuery UpdateOBJ_CHANGE_FLOW(OBJ_CHANGE_FLOWEntity entity)
        {
            OBJ_CHANGE_FLOWQuery objQuery = new OBJ_CHANGE_FLOWQuery();
            OBJ_CHANGE_FLOWBLL bll = new OBJ_CHANGE_FLOWBLL();
            int glide_no = new int(); ;
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateOBJ_CHANGE_FLOW:传入参数entity=" + entity);
                if (bll.UpdateOBJ_CHANGE_FLOW(entity, ref glide_no) > 0)
                {
                    objQuery.resultCode = "1";
                    objQuery.resultData = glide_no;
                }
                else
                {
                    objQuery.resultCode = "0";
                }
                objQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Lists every OBJ_YT_CHANGE_FLOW entry; it mirrors the object change-flow listing but uses
        /// its own entity and envelope types.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YT_CHANGE_FLOWList GetAllOBJ_YT_CHANGE_FLOWList()
        {
            OBJ_YT_CHANGE_FLOWList objList = new OBJ_YT_CHANGE_FLOWList();
            OBJ_YT_CHANGE_FLOWBLL bll = new OBJ_YT_CHANGE_FLOWBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetAllOBJ_YT_CHANGE_FLOWList");
                List<OBJ_YT_CHANGE_FLOWEntity> objdatalist = bll.GetAllOBJ_YT_CHANGE_FLOWList();
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Looks up one OBJ_YT change-flow entry by glide_no and returns it as a one-element list
        /// with code "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YT_CHANGE_FLOWList GetOBJ_YT_CHANGE_FLOWByID(int glide_no)
        {
            OBJ_YT_CHANGE_FLOWList objList = new OBJ_YT_CHANGE_FLOWList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objList.resultCode = "-1";
                    objList.resultMsg = reValue;
                    return objList;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJ_YT_CHANGE_FLOWByID:传入参数glide_no=" + glide_no);
                List<OBJ_YT_CHANGE_FLOWEntity> objdatalist = new List<OBJ_YT_CHANGE_FLOWEntity>();
                objdatalist.Add(new OBJ_YT_CHANGE_FLOWBLL().GetOBJ_YT_CHANGE_FLOWByID(glide_no));
                if (objdatalist != null)
                {
                    objList.resultData = objdatalist;
                    objList.resultCode = "1";
                }
                else
                {
                    objList.resultCode = "0";
                }
                objList.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objList.resultCode = "-1";
            }
            return objList;
        }

        /// <summary>
        /// Saves an OBJ_YT change-flow entry and returns the glide_no written back through ref on a
        /// positive result, otherwise "0", mirroring UpdateOBJ_CHANGE_FLOW.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public OBJ_YT_CHANGE_FLOWQuery UpdateOBJ_YT_CHANGE_FLOW(OBJ_YT_CHANGE_FLOWEntity entity)
        {
            OBJ_YT_CHANGE_FLOWQuery objQuery = new OBJ_YT_CHANGE_FLOWQuery();
            OBJ_YT_CHANGE_FLOWBLL bll = new OBJ_YT_CHANGE_FLOWBLL();
            int glide_no = new int(); ;
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    objQuery.resultCode = "-1";
                    objQuery.resultMsg = reValue;
                    return objQuery;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateOBJ_YT_CHANGE_FLOW:传入参数entity=" + entity);
                if (bll.UpdateOBJ_YT_CHANGE_FLOW(entity, ref glide_no) > 0)
                {
                    objQuery.resultCode = "1";
                    objQuery.resultData = glide_no;
                }
                else
                {
                    objQuery.resultCode = "0";
                }
                objQuery.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                objQuery.resultCode = "-1";
            }
            return objQuery;
        }

        /// <summary>
        /// Lists all fee transfers through FEE_TRANSFERBLL.GetAllFEE_TRANSFERList; the web method
        /// name and the business method name differ.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERList GetFEE_TRANSFERList()
        {
            FEE_TRANSFERList list = new FEE_TRANSFERList();
            FEE_TRANSFERBLL bll = new FEE_TRANSFERBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetFEE_TRANSFERList");
                List<FEE_TRANSFEREntity> objdatalist = bll.GetAllFEE_TRANSFERList();
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
                LogHelper.WriteLog(typeof(COSTService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// Fetches one fee transfer by transfer_id and wraps it in a one-element list, so it shares
        /// the FEE_TRANSFERList envelope with the listing operations.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERList GetFEE_TRANSFERByID(int transfer_id)
        {
            FEE_TRANSFERList list = new FEE_TRANSFERList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetFEE_TRANSFERByID:传入参数transfer_id=" + transfer_id);
                List<FEE_TRANSFEREntity> objdatalist = new List<FEE_TRANSFEREntity>();
                objdatalist.Add(new FEE_TRANSFERBLL().GetFEE_TRANSFERByID(transfer_id));
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
        /// Passes the four string filters to FEE_TRANSFERBLL exactly as received; this method
        /// neither checks nor converts them. The log line joins them with &amp; so each value can
        /// be read back.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERList GetFEE_TRANSFERListByParams(string display_id, string in_obj_id, string out_obj_id, string des)
        {
            FEE_TRANSFERList list = new FEE_TRANSFERList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetFEE_TRANSFERListByParams:传入参数display_id=" + display_id + "&in_obj_id=" + in_obj_id + "&out_obj_id=" + out_obj_id + "&des=" + des);
                List<FEE_TRANSFEREntity> objdatalist = new FEE_TRANSFERBLL().GetFEE_TRANSFERListByParams(display_id, in_obj_id, out_obj_id, des);
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
                LogHelper.WriteLog(typeof(COSTService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// Returns the detail rows of one transfer as FEE_TRANSFERMID items through
        /// GetFEE_TRANSFER_DETAILListBYFID, in a FEE_TRANSFERMIDLList envelope.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERMIDLList GetFEE_TRANSFER_DETAILListBYFID(int transfer_id)
        {
            FEE_TRANSFERMIDLList list = new FEE_TRANSFERMIDLList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetFEE_TRANSFER_DETAILListBYFID:传入参数transfer_id=" + transfer_id);
                List<FEE_TRANSFERMID> objdatalist = new FEE_TRANSFERBLL().GetFEE_TRANSFER_DETAILListBYFID(transfer_id);
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
                LogHelper.WriteLog(typeof(COSTService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// Same envelope and handling as GetFEE_TRANSFER_DETAILListBYFID, but the data comes from
        /// the BLL's GetFEE_TRANSFER_DETAILListBYFID1 variant.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERMIDLList GetFEE_TRANSFER_DETAILListBYFID1(int transfer_id)
        {
            FEE_TRANSFERMIDLList list = new FEE_TRANSFERMIDLList();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetFEE_TRANSFER_DETAILListBYFID1:传入参数transfer_id=" + transfer_id);
                List<FEE_TRANSFERMID> objdatalist = new FEE_TRANSFERBLL().GetFEE_TRANSFER_DETAILListBYFID1(transfer_id);
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
                LogHelper.WriteLog(typeof(COSTService), ex);
                list.resultCode = "-1";
            }
            return list;
        }

        /// <summary>
        /// Creates a transfer together with its detail lines in one business call. Success is
        /// judged by reValue rather than a return value: after the header check, the same variable
        /// is passed by ref, and FEE_TRANSFERBLL reports a failure by putting text into it.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERQuery CreateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list)
        {
            FEE_TRANSFERQuery Query = new FEE_TRANSFERQuery();
            FEE_TRANSFERBLL bll = new FEE_TRANSFERBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    Query.resultCode = "-1";
                    Query.resultMsg = reValue;
                    return Query;
                }
                // transfer is dereferenced here for logging, so a null transfer throws and ends as
                // "-1" before the business layer is called.
                LogHelper.WriteLog(typeof(COSTService), "调用CreateFEE_TRANSFER:传入参数id=" + transfer.TRANSFER_ID);
                bll.CreateFEE_TRANSFER(transfer, detail_list, ref reValue);
                // Empty text after the call gives "1", with transfer.TRANSFER_ID as resultData,
                // read from the passed entity after the call returns. Non-empty text is returned
                // as resultMsg.
                if (string.IsNullOrEmpty(reValue))
                {
                    Query.resultCode = "1";
                    Query.resultData = transfer.TRANSFER_ID;
                }
                Query.resultMsg = reValue;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                Query.resultCode = "-1";
            }
            return Query;
        }

        /// <summary>
        /// Mirrors CreateFEE_TRANSFER: the same reuse of reValue as the error channel, and
        /// TRANSFER_ID returned as resultData when the text stays empty.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERQuery UpdateFEE_TRANSFER(FEE_TRANSFEREntity transfer, List<FEE_TRANSFER_DETAILEntity> detail_list)
        {
            FEE_TRANSFERQuery Query = new FEE_TRANSFERQuery();
            FEE_TRANSFERBLL bll = new FEE_TRANSFERBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    Query.resultCode = "-1";
                    Query.resultMsg = reValue;
                    return Query;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用UpdateFEE_TRANSFER:传入参数id=" + transfer.TRANSFER_ID);
                bll.UpdateFEE_TRANSFER(transfer, detail_list, ref reValue);
                if (string.IsNullOrEmpty(reValue))
                {
                    Query.resultCode = "1";
                    Query.resultData = transfer.TRANSFER_ID;
                }
                Query.resultMsg = reValue;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                Query.resultCode = "-1";
            }
            return Query;
        }

        /// <summary>
        /// Also reports through reValue, but here a non-empty message sets resultCode "0"
        /// explicitly. The message is returned as resultMsg in both cases.
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public FEE_TRANSFERQuery DeleteFEE_TRANSFER(int transfer_id)
        {
            FEE_TRANSFERQuery Query = new FEE_TRANSFERQuery();
            FEE_TRANSFERBLL bll = new FEE_TRANSFERBLL();

            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    Query.resultCode = "-1";
                    Query.resultMsg = reValue;
                    return Query;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用DeleteFEE_TRANSFER:传入参数transfer_id=" + transfer_id);
                bll.DeleteFEE_TRANSFER(transfer_id, ref reValue);
                if (string.IsNullOrEmpty(reValue))
                {
                    Query.resultCode = "1";
                }
                else
                {
                    Query.resultCode = "0";
                }
                Query.resultMsg = reValue;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                Query.resultCode = "-1";
            }
            return Query;
        }

        /// <summary>
        /// Returns the EXPECT_FLOW rows for one obj_id through
        /// EXPECT_FLOWBLL.GetEXPECT_FLOWListByOID; a null list gives "0", and any list, even an
        /// empty one, gives "1".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public EXPECT_FLOWList GetEXPECT_FLOWListByOID(int obj_id)
        {
            EXPECT_FLOWList list = new EXPECT_FLOWList();
            EXPECT_FLOWBLL bll = new EXPECT_FLOWBLL();
            try
            {
                string reValue = "";
                if (!costHeader.IsValid(ref reValue))
                {
                    list.resultCode = "-1";
                    list.resultMsg = reValue;
                    return list;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetEXPECT_FLOWListByOID,obj_id=" + obj_id);
                List<EXPECT_FLOWEntity> objdatalist = bll.GetEXPECT_FLOWListByOID(obj_id);
                if (objdatalist != null)
                {
                    list.resultData = objdatalist;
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
                LogHelper.WriteLog(typeof(COSTService), ex);
                list.resultCode = "-1";
            }
            return list;
        }
    }
}
