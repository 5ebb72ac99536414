/*
 * Exposes ASMX web methods for target cost data, target cost adjustment headers with their flow
 * lines, period adjustment flows and assessment-topic records, each as a thin wrapper over a
 * business-layer class. Every method takes the same path: build an empty reply envelope, validate
 * the SOAP header that the SoapHeader attribute binds to the costHeader member, log the call, run
 * a BLL method, and map the outcome onto resultCode. "1" means success, "0" means a null result, a
 * business refusal or a zero row count, and "-1" means a failed header check (with its message) or
 * a caught exception (logged, with no message set). The delete and update methods for adjustment
 * headers run their own checks before writing, and stop the write when a check sets resultMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using CostSys.Business.Entities;
using CostSys.Business.Entities.COST;
using CostSys.Business.Entities.PRO;
using CostSys.Common.BLL.PRO;
using CostSys.Common.BLL.COST;

namespace CostSys.BusinessService
{
    /// <summary>
    /// PROService 的摘要说明
    /// </summary>
    public partial class PROService : System.Web.Services.WebService
    {
        //COST_TARGET接口
        #region COST_TARGET接口

        #region ExportCOST_TARGET
        /// <summary>
        /// 导出目标成本明细
        /// 用于导出目标成本明细(分阶段版本，全明细版本)
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public TARGETList2 ExportCOST_TARGET(string version_type, int obj_id)
        {
            // The envelope is created outside the try so the catch block can still set "-1" on it
            // and the final return always has an object to send back.
            TARGETList2 myBillT = new TARGETList2();
            try
            {
                // IsValid fills strMsg through ref with the reason for a rejection, and that text
                // goes back to the caller unchanged in resultMsg.
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    // This early return skips both the parameter log and the BLL call, so a
                    // rejected caller leaves no trace of its arguments in the log.
                    return myBillT;
                }
                else
                {
                    // The arguments are logged before the query runs, so the log shows which
                    // version_type and obj_id were requested even when the BLL call then throws.
                    LogHelper.WriteLog(typeof(PROService), "调用ExportCOST_TARGET：传入参数version_type=" + version_type + "&obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // version_type is passed through exactly as received, with no check here, so
                    // the BLL alone decides how each value shapes the exported rows.
                    List<TARGETEntity2> entityList = myBll.ExportCOST_TARGET(version_type, obj_id);
                    // Only a null list maps to "0"; an empty but non-null list still counts as
                    // success, so a caller must check the list length and not just the code to
                    // detect "no rows".
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    // The message is cleared on both the success and the null branch, so only the
                    // header-check path ever sends text back.
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the log, but resultMsg is not touched here, so the caller
                // sees only "-1" and must look in the server log for the cause.
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetCOST_TARGETByOID2
        /// <summary>
        /// 获取目标成本数据2
        /// 打开目标成本时使用
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public TARGETList3 GetCOST_TARGETByOID2(int obj_id)
        {
            // Same envelope pattern as ExportCOST_TARGET; only the reply type, the entity type and
            // the BLL method differ.
            TARGETList3 myBillT = new TARGETList3();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    // Logs obj_id before the lookup so a failing call can be matched to its input.
                    LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETByOID2：传入参数obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // A null result from the BLL yields "0"; any list, even an empty one, yields
                    // "1" with the list attached.
                    List<TARGETEntity3> entityList = myBll.GetCOST_TARGETByOID2(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                // An exception anywhere after the header check, including in the BLL constructor,
                // ends here as "-1" without a message.
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetCOST_TARGETByOID3
        /// <summary>
        /// 获取目标成本数据2
        /// 打开目标成本发起页面时使用
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public TARGETList4 GetCOST_TARGETByOID3(int obj_id)
        {
            // Same envelope pattern again, with TARGETList4 as the reply type and TARGETEntity4
            // rows as its data.
            TARGETList4 myBillT = new TARGETList4();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETByOID3：传入参数obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // The rows come from GetCOST_TARGETByOID3 on a fresh BLL instance; the service
                    // keeps nothing between calls.
                    List<TARGETEntity4> entityList = myBll.GetCOST_TARGETByOID3(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        // "0" here means the BLL returned null, not that the header check failed;
                        // the caller separates the two by the code alone, because both branches
                        // send no message except the header failure.
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetCOST_TARGETByUID
        /// <summary>
        /// 查询目标成本数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public TARGETList5 GetCOST_TARGETByUID(int user_id)
        {
            // The lookup here is keyed by user_id rather than obj_id, and the result envelope
            // works the same way.
            TARGETList5 myBillT = new TARGETList5();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETByUID：传入参数user_id=" + user_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // The user id goes to the BLL unchecked, so zero or negative values are passed
                    // on and the BLL decides what they return.
                    List<TARGETEntity5> entityList = myBll.GetCOST_TARGETByUID(user_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetTargetAccountByOID
        /// <summary>
        /// 查询目标成本页面报表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGETList2 GetTargetAccountByOID(int obj_id)
        {
            // Report rows for the target cost page, wrapped in the COST_TARGETList2 envelope with
            // the usual result codes.
            COST_TARGETList2 myBillT = new COST_TARGETList2();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetTargetAccountByOID：传入参数obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // A null list maps to "0" and any non-null list to "1", just as in the other
                    // read methods.
                    List<COST_TARGETEntity2> entityList = myBll.GetTargetAccountByOID(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetAllCostSumByOID
        /// <summary>
        /// 查询目标成本界面合记金额
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGETList3 GetAllCostSumByOID(int obj_id)
        {
            // Sum rows for the target cost page, returned in a COST_TARGETList3 envelope.
            COST_TARGETList3 myBillT = new COST_TARGETList3();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    // The log text names GetTargetAccountByOID, so log entries from this method
                    // appear under that name and are indistinguishable by text from calls to
                    // GetTargetAccountByOID.
                    LogHelper.WriteLog(typeof(PROService), "调用GetTargetAccountByOID：传入参数obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // The sums come from GetAllCostSumByOID; the service only wraps the list and
                    // sets the code.
                    List<COST_TARGETEntity3> entityList = myBll.GetAllCostSumByOID(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetCOST_TARGETByOID
        /// <summary>
        /// 获取目标成本数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGETList4 GetCOST_TARGETByOID(int obj_id)
        {
            // Read of target cost rows by object id, returned in a COST_TARGETList4 envelope.
            COST_TARGETList4 myBillT = new COST_TARGETList4();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGETByOID：传入参数obj_id=" + obj_id.ToString());
                    COST_TARGETBLL myBll = new COST_TARGETBLL();
                    // Whatever list the BLL returns is attached as is; no filtering or ordering
                    // happens at this layer.
                    List<COST_TARGETEntity4> entityList = myBll.GetCOST_TARGETByOID(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion

        #endregion
        //COST_TARGET接口结束

        //COST_TARGET_CHANGE_HORT接口
        #region COST_TARGET_CHANGE_HORT接口

        #region GetAllCOST_TARGET_CHANGE_HORTList
        /// <summary>
        /// 获取全部目标成本调账表头数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTList GetAllCOST_TARGET_CHANGE_HORTList()
        {
            // The envelope and the BLL are both created before the try, so an exception from the
            // BLL constructor is not caught here and reaches the caller as a SOAP fault instead of
            // a "-1" reply.
            COST_TARGET_CHANGE_HORTList myBillT = new COST_TARGET_CHANGE_HORTList();
            COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_TARGET_CHANGE_HORTList");
                    // No filter or paging is applied, so the reply carries every header row the
                    // BLL returns in one message.
                    List<COST_TARGET_CHANGE_HORTEntity> entityList = myBll.GetAllCOST_TARGET_CHANGE_HORTList();
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetAllCOST_TARGET_CHANGE_HORTListByOID
        /// <summary>
        /// 获取全部目标成本调账表头数据2
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTList GetAllCOST_TARGET_CHANGE_HORTListByOID(int obj_id)
        {
            // Same as the unfiltered header list, but restricted by obj_id; the BLL is again built
            // before the try.
            COST_TARGET_CHANGE_HORTList myBillT = new COST_TARGET_CHANGE_HORTList();
            COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_TARGET_CHANGE_HORTListByOID:传入参数obj_id=" + obj_id.ToString());
                    // The object id goes straight to the BLL; a null list gives "0".
                    List<COST_TARGET_CHANGE_HORTEntity> entityList = myBll.GetAllCOST_TARGET_CHANGE_HORTListByOID(obj_id);
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region GetCOST_TARGET_CHANGE_HORTByID
        /// <summary>
        /// 获取单个目标成本调账表头数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTList GetCOST_TARGET_CHANGE_HORTByID(int glide_no)
        {
            // Only the envelope is built before the try here; the BLL instance is created inside
            // it, so its constructor failures do become "-1".
            COST_TARGET_CHANGE_HORTList myBillT = new COST_TARGET_CHANGE_HORTList();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetCOST_TARGET_CHANGE_HORTByID:传入参数glide_no=" + glide_no.ToString());
                    List<COST_TARGET_CHANGE_HORTEntity> entityList  = new List<COST_TARGET_CHANGE_HORTEntity>();
                    COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
                    // The single header found for glide_no is put into a list so this method can
                    // reuse the list envelope of the listing methods.
                    entityList.Add(myBll.GetCOST_TARGET_CHANGE_HORTByID(glide_no));
                    if (entityList != null)
                    {
                        myBillT.resultData = entityList;
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region RemoveCOST_TARGET_CHANGE_HORT
        /// <summary>
        /// 删除单笔目标成本调账单
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTQuery RemoveCOST_TARGET_CHANGE_HORT(string glide_nos)
        {
            // Deletion runs in two passes over the same id list: first every document is checked,
            // then all headers are removed together and their flow rows are removed one by one.
            COST_TARGET_CHANGE_HORTQuery myBillT = new COST_TARGET_CHANGE_HORTQuery();
            COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    //获取单据号用于后期删除
                    LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_TARGET_CHANGE_HORT:传入参数glide_nos=" + glide_nos);
                    // glide_nos is a comma-separated string such as "12,15", which splits into
                    // "12" and "15"; each piece must parse as an int further down, otherwise
                    // int.Parse throws and the catch returns "-1" before anything is deleted.
                    List<string> glide_nos_List = glide_nos.Split(',').ToList<string>();
                    // The check runs over all ids before any deletion, so a single locked document
                    // blocks the whole batch; e.g. with "12,15" where 12 has K2_FLAG "0" and 15
                    // has "1", the loop stops at 15 and nothing is removed.
                    foreach (string str in glide_nos_List)
                    {
                        // Each header is read again by its id to get its current K2_FLAG, so the
                        // decision uses stored state rather than anything the caller sent.
                        COST_TARGET_CHANGE_HORTEntity entity = myBll.GetCOST_TARGET_CHANGE_HORTByID(int.Parse(str));
                        //单据状态不为0时，不允许删除
                        if (entity.K2_FLAG != "0")
                        {
                            // The refusal sets both the message and "0"; the non-empty message is
                            // what stops the delete block below from running.
                            myBillT.resultMsg = "您无权删除该记录。";
                            myBillT.resultCode = "0";
                            break;
                        }
                    }
                    // Up to this point resultMsg is assigned only by the refusal in the loop, so
                    // an empty message means every document had K2_FLAG "0".
                    if (string.IsNullOrEmpty(myBillT.resultMsg))
                    {
                        // All headers are removed in one BLL call with the whole string list; the
                        // flow rows are removed only when that call reports more than zero rows.
                        if (myBll.RemoveCOST_TARGET_CHANGE_HORT(glide_nos_List) > 0)
                        {
                            //删除单据对应流水记录
                            foreach (string str in glide_nos_List)
                            {
                                COST_TARGET_CHANGE_HORTEntity entity = myBll.GetCOST_TARGET_CHANGE_HORTByID(int.Parse(str));
                                COST_TARGET_CHANGE_FLOWBLL flowbll = new COST_TARGET_CHANGE_FLOWBLL();
                                // A new flow BLL is created for every id, and the flow rows are
                                // removed by the header glide number.
                                flowbll.RemoveCOST_TARGET_CHANGE_FLOWByHGN(int.Parse(str));
                            }
                            // "1" is set after the flow loop finishes, so it reports the header
                            // removal plus a completed flow cleanup.
                            myBillT.resultCode = "1";
                        }
                        else
                        {
                            // A zero count from the header removal yields "0", and in that case no
                            // flow rows are touched.
                            myBillT.resultCode = "0";
                        }
                        // The message is cleared on both delete outcomes; the refusal path never
                        // enters this block, so its text survives to the reply.
                        myBillT.resultMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region UpdateCOST_TARGET_CHANGE_HORT
        /// <summary>
        /// 更新目标成本调账表头数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTQuery UpdateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORTEntity entity, List<COST_TARGET_CHANGE_FLOWEntity> list)
        {
            // Three objects are set up before the try: the reply, the header BLL and the control
            // BLL used for the account limit check.
            COST_TARGET_CHANGE_HORTQuery myBillT = new COST_TARGET_CHANGE_HORTQuery();
            COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
            COST_CONTROLBLL controlBll = new COST_CONTROLBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    // Concatenating the entity uses its ToString, so what the log records depends
                    // on how that type formats itself.
                    LogHelper.WriteLog(typeof(PROService), "调用UpdateCOST_TARGET_CHANGE_HORT:传入参数entity=" + entity);
                    // A GLIDE_NO of 0 marks a document that has no number yet; only then is each
                    // account in the lines checked for other headers that are still pending on the
                    // same object.
                    if (entity.GLIDE_NO == 0)
                    {
                        foreach (COST_TARGET_CHANGE_FLOWEntity entity3 in list)
                        {
                            // The count uses the line's account id together with the header's
                            // OBJ_ID, so a clash on any single account is enough to refuse the
                            // save.
                            int count = myBll.GetCOST_TARGET_CHANGE_HORTCountByAOID(entity3.ACCOUNT_ID, entity.OBJ_ID);
                            if (count > 0)
                            {
                                myBillT.resultCode = "0";
                                myBillT.resultMsg = "该科目存在审核中或未审核的单据号，无法保存。";
                                // The break stops only this account loop; the limit check below
                                // still runs over every line.
                                break;
                            }

                        }
                    }
                    // Every line is checked against its account control, whatever the
                    // pending-header check found, and a message set here replaces any earlier one.
                    foreach (COST_TARGET_CHANGE_FLOWEntity entity2 in list)
                    {
                        //检查科目上下限
                        COST_CONTROLEntity controlEntity = controlBll.GetCOST_CONTROLByABID(entity2.ACCOUNT_ID, entity2.OBJ_ID);
                        // Accounts without a control row are not limited at all, and their lines
                        // pass this check.
                        if (controlEntity != null)
                        {
                            //卡死
                            if (controlEntity.CONTROL_TYPE == "2")
                            {
                                // The old cost, expected sum and change must not add up to less
                                // than zero; e.g. OLD_COST_SUM 100, EXPECT_SUM -30 and CHANGE_SUM
                                // -80 give -10, which refuses the save, while a CHANGE_SUM of -70
                                // gives exactly 0 and passes.
                                double tmpSum = entity2.OLD_COST_SUM + entity2.EXPECT_SUM + entity2.CHANGE_SUM;
                                if (tmpSum < 0)
                                {
                                    myBillT.resultCode = "0";
                                    // The loop does not stop here, so several failing lines set
                                    // the same code and message, and the result is the same as
                                    // with one failure.
                                    myBillT.resultMsg = "当前科目可调整金额超出。";
                                }
                            }
                        }
                    }
                    // Any refusal above leaves a message, which skips the update and returns "0"
                    // with that text.
                    if (string.IsNullOrEmpty(myBillT.resultMsg))
                    {
                        // The header and all its lines go to the BLL in one call, and only a count
                        // greater than zero counts as success.
                        if (myBll.UpdateCOST_TARGET_CHANGE_HORT(entity, list) > 0)
                        {
                            myBillT.resultCode = "1";
                        }
                        else
                        {
                            myBillT.resultCode = "0";
                        }
                        // Cleared on both outcomes of the update, so a zero count returns "0"
                        // without explanation.
                        myBillT.resultMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #region CreateCOST_TARGET_CHANGE_HORT
        /// <summary>
        /// 创建目标成本调账单
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_TARGET_CHANGE_HORTQuery2 CreateCOST_TARGET_CHANGE_HORT(COST_TARGET_CHANGE_HORTEntity entity, List<COST_TARGET_CHANGE_FLOWEntity> list)
        {
            // Creation runs none of the pending-document or limit checks that the update method
            // runs before writing; it passes the header and lines straight to the BLL.
            COST_TARGET_CHANGE_HORTQuery2 myBillT = new COST_TARGET_CHANGE_HORTQuery2();
            COST_TARGET_CHANGE_HORTBLL myBll = new COST_TARGET_CHANGE_HORTBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    // The list is concatenated directly, so the log shows how the list object
                    // formats itself, not the individual lines.
                    LogHelper.WriteLog(typeof(PROService), "调用CreateCOST_TARGET_CHANGE_HORT:传入参数entity=" + entity + "&list=" + list);
                    // A count greater than zero from the BLL gives "1", anything else gives "0".
                    if (myBll.CreateCOST_TARGET_CHANGE_HORT(entity, list) > 0)
                    {
                        myBillT.resultCode = "1";
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #endregion
        //COST_TARGET_CHANGE_HORT接口结束

        //EXPECT_FLOW接口
        #region EXPECT_FLOW接口
        #region UpdateEXPECT_FLOW
        /// <summary>
        /// 创建期间调整单
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public EXPECT_FLOWQuery UpdateEXPECT_FLOW(EXPECT_FLOWEntity entity)
        {
            // The id starts at 0 and is filled by the BLL through ref during the update.
            EXPECT_FLOWQuery myBillT = new EXPECT_FLOWQuery();
            EXPECT_FLOWBLL myBll = new EXPECT_FLOWBLL();
            int id = 0;
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    // These log lines are written under the BASService type, so they appear under
                    // that type in the log and not under PROService.
                    LogHelper.WriteLog(typeof(BASService), "调用UpdateEXPECT_FLOW:传入参数entity=" + entity);
                    // Only a positive count leads to returning the id; on "0" the reply carries no
                    // id even if the BLL changed it.
                    if (myBll.UpdateEXPECT_FLOW(entity, ref id) > 0)
                    {
                        myBillT.resultCode = "1";
                        // resultData is the id the BLL wrote back through ref.
                        myBillT.resultData = id;
                    }
                    else
                    {
                        myBillT.resultCode = "0";
                    }
                    myBillT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under BASService like the call itself and gives "-1"
                // without a message.
                LogHelper.WriteLog(typeof(BASService), ex);
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion
        #endregion

        //COST_ASSESS接口
        #region COST_ASSESS接口
        #region 主要用于列表搜索

        #region GetAllCOST_ASSESSList
        /// <summary>
        /// 获取主题定义表数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ASSESSList GetAllCOST_ASSESSList()
        {
            // Returns every assessment-topic row from the BLL in one list, without paging or
            // filtering.
            COST_ASSESSList myBillAssessT = new COST_ASSESSList();
            COST_ASSESSBLL myAssessBll = new COST_ASSESSBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillAssessT.resultCode = "-1";
                    myBillAssessT.resultMsg = strMsg;
                    return myBillAssessT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_ASSESSList");
                    // A null list gives "0"; any other list, empty ones included, gives "1".
                    List<COST_ASSESSEntity> enList = myAssessBll.GetAllCOST_ASSESSList();
                    if (enList != null)
                    {
                        myBillAssessT.resultData = enList;
                        myBillAssessT.resultCode = "1";
                    }
                    else
                    {
                        myBillAssessT.resultCode = "0";
                    }
                    myBillAssessT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillAssessT.resultCode = "-1";
            }

            return myBillAssessT;
        }
        #endregion

        #region GetAllCOST_ASSESSListByOID
        /// <summary>
        /// 获取主题定义表数据2
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ASSESSList GetAllCOST_ASSESSListByOID(int obj_id)
        {
            // Same as the unfiltered read, but limited by obj_id in the BLL.
            COST_ASSESSList myBillAssessT = new COST_ASSESSList();
            COST_ASSESSBLL myAssessBll = new COST_ASSESSBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillAssessT.resultCode = "-1";
                    myBillAssessT.resultMsg = strMsg;
                    return myBillAssessT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用GetAllCOST_ASSESSListByOID:传入参数obj_id=" + obj_id.ToString());
                    // The object id goes to the BLL unchecked, so the BLL decides what zero or
                    // negative ids return.
                    List<COST_ASSESSEntity> enList = myAssessBll.GetAllCOST_ASSESSListByOID(obj_id);
                    if (enList != null)
                    {
                        myBillAssessT.resultData = enList;
                        myBillAssessT.resultCode = "1";
                    }
                    else
                    {
                        myBillAssessT.resultCode = "0";
                    }
                    myBillAssessT.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillAssessT.resultCode = "-1";
            }

            return myBillAssessT;
        }
        #endregion

        #endregion
        #region 主要用于列表操作
        #region RemoveCOST_ASSESS
        /// <summary>
        /// 删除主题定义表数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ASSESSQuery RemoveCOST_ASSESS(string ids)
        {
            // The ids arrive as a comma-separated string, which is split here and removed in one
            // BLL call.
            COST_ASSESSQuery myBillAssessT = new COST_ASSESSQuery();
            COST_ASSESSBLL myAssessBll = new COST_ASSESSBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillAssessT.resultCode = "-1";
                    myBillAssessT.resultMsg = strMsg;
                    return myBillAssessT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_ASSESS:传入参数ids=" + ids);
                    // The pieces stay strings and are not parsed as numbers here, so any check on
                    // their format is left to the BLL; e.g. "3,7" becomes "3" and "7".
                    List<string> ids_List = ids.Split(',').ToList<string>();

                    if (string.IsNullOrEmpty(myBillAssessT.resultMsg))
                    {
                        // A positive count gives "1" and zero gives "0"; no per-record status
                        // check runs before this delete, unlike the adjustment-header delete.
                        if (myAssessBll.RemoveCOST_ASSESS(ids_List) > 0)
                        {
                            myBillAssessT.resultCode = "1";
                        }
                        else
                        {
                            myBillAssessT.resultCode = "0";
                        }
                        myBillAssessT.resultMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                // Failures inside the BLL surface only as "-1" and a log entry.
                myBillAssessT.resultCode = "-1";
            }

            return myBillAssessT;
        }
        #endregion

        #region RemoveCOST_ASSESSBYPID
        /// <summary>
        /// 删除主题定义表数据，并删除主题定义对应的从表数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ASSESSQuery RemoveCOST_ASSESSBYPID(string ids)
        {
            // Same flow as RemoveCOST_ASSESS; only the BLL method that receives the id list
            // differs.
            COST_ASSESSQuery myBillAssessT = new COST_ASSESSQuery();
            COST_ASSESSBLL myAssessBll = new COST_ASSESSBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillAssessT.resultCode = "-1";
                    myBillAssessT.resultMsg = strMsg;
                    return myBillAssessT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用RemoveCOST_ASSESSBYPID:传入参数ids=" + ids);
                    // Split on commas as in RemoveCOST_ASSESS; the split pieces are sent to the
                    // BLL unchanged.
                    List<string> ids_List = ids.Split(',').ToList<string>();

                    if (string.IsNullOrEmpty(myBillAssessT.resultMsg))
                    {
                        // The BLL's row count decides between "1" and "0"; this layer does not
                        // report how many rows were removed.
                        if (myAssessBll.RemoveCOST_ASSESSBYPID(ids_List) > 0)
                        {
                            myBillAssessT.resultCode = "1";
                        }
                        else
                        {
                            myBillAssessT.resultCode = "0";
                        }
                        myBillAssessT.resultMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                myBillAssessT.resultCode = "-1";
            }

            return myBillAssessT;
        }
        #endregion

        #region CREATECOST_ASSESS
        /// <summary>
        /// 创建主题定义表数据
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COST_ASSESSQuery CREATECOST_ASSESS(COST_ASSESSEntity entity)
        {
            // Creates one assessment-topic row from the entity and reports only whether the BLL
            // wrote it.
            COST_ASSESSQuery myBillT = new COST_ASSESSQuery();
            COST_ASSESSBLL myAssessBll = new COST_ASSESSBLL();
            try
            {
                string strMsg = string.Empty;
                //首先进行验证
                if (!costHeader.IsValid(ref strMsg))
                {
                    //验证失败，返回错误信息
                    myBillT.resultCode = "-1";
                    myBillT.resultMsg = strMsg;
                    return myBillT;
                }
                else
                {
                    LogHelper.WriteLog(typeof(PROService), "调用CREATECOST_ASSESS:传入参数entity=" + entity);
                    

                    if (string.IsNullOrEmpty(myBillT.resultMsg))
                    {
                        // The entity goes to the BLL exactly as received; no field is checked or
                        // defaulted at this layer.
                        if (myAssessBll.CreateCOST_ASSESS(entity) > 0)
                        {
                            myBillT.resultCode = "1";
                        }
                        else
                        {
                            myBillT.resultCode = "0";
                        }
                        myBillT.resultMsg = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(PROService), ex);
                // Exceptions, including those from the BLL insert, end as "-1" with the details
                // only in the log.
                myBillT.resultCode = "-1";
            }

            return myBillT;
        }
        #endregion


        #endregion


        #endregion
        //COST_ASSESS接口结束
    }
}
