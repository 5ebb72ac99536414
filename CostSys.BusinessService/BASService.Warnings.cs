/*
 * Exposes SOAP web methods over the business layer for mail users, announcements, input info,
 * system log files, warning conditions, warning roles and role members. Most methods follow the
 * same path. Each creates a result wrapper, checks the costHeader SOAP header, logs its
 * parameters, calls a newly built BLL object, and maps the outcome to a resultCode. That code is
 * "1" for success, "0" for a null list or a count of zero or less, and "-1" for a rejected header
 * or a caught exception. The methods share no state besides costHeader, which the SOAP runtime
 * fills for each call, so no call order is needed. GetBAS_ANNOUNCEMENTList and GetLogPath skip the
 * header check and shape their results in their own ways.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;

namespace CostSys.BusinessService
{
    public partial class BASService : System.Web.Services.WebService
    {
        /// <summary>
        /// 查询邮箱
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MAILUSERList GetMAILUSERLstByParams(int obj_id, string user_name, string dept, string phone, string e_mail)
        {
            // The wrapper is created before the try block so that the header-rejection path and
            // the catch block both have an object to fill and return.
            Business.Entities.BAS.MAILUSERList result = new MAILUSERList();
            try
            {
                string msg = "";

                // IsValid reports the rejection reason through the ref parameter. A failed check
                // returns at once with "-1" and that reason, before any logging or database work.
                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                // All five filter values are logged in one line. A null string argument shows up
                // as empty text in the concatenation and causes no error.
                LogHelper.WriteLog(typeof(BASService), "调用GetMAILUSERLstByParams,obj_id=" + obj_id + ",user_name=" + user_name + ",dept=" + dept + ",phone=" + phone + ",e_mail=" + e_mail);
                MAILUSERBLL mailuserBLL = new MAILUSERBLL();
                List<Business.Entities.BAS.MAILUSEREntity> mailuserLst = mailuserBLL.GetMailUserByParams(obj_id, user_name, dept, phone, e_mail);
                // Only a null list counts as "0". An empty list is non-null, so a search with no
                // matches still returns "1" with an empty resultData.
                if (mailuserLst != null)
                {
                    result.resultData = mailuserLst;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // The message is cleared in both the "1" and "0" branches, so a "0" here carries
                // no explanation, unlike the delete methods.
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged with its details. This path sets only resultCode, so
                // resultMsg keeps whatever value the wrapper was constructed with.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        /// <summary>
        /// 删除邮箱
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MAILUSERQuery RemoveMAILUSER(int user_id)
        {
            Business.Entities.BAS.MAILUSERQuery result = new MAILUSERQuery();
            // The BLL object is built before the try block. Only the header check and the removal
            // call itself are covered by the catch.
            MAILUSERBLL mailuserBLL = new MAILUSERBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveMAILUSER:传入参数user_id=" + user_id);
                
                // The BLL returns an affected count. Any positive value is success, while zero,
                // for example an id that matches no row, gives "0" with the message 删除失败!.
                int res = mailuserBLL.RemoveMAILUSER(user_id);
                if (res > 0)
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
        /// 保存邮箱
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public MAILUSERQuery SaveMAILUSER(MAILUSEREntity mailuser)
        {
            // The save and delete methods return a Query wrapper rather than a List wrapper,
            // because they report only a code and a message and no rows.
            Business.Entities.BAS.MAILUSERQuery result = new MAILUSERQuery();
            MAILUSERBLL mailuserBLL = new MAILUSERBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                // mailuser is dereferenced here for logging. A null argument throws
                // NullReferenceException before the BLL is called, and the catch turns that into
                // "-1".
                LogHelper.WriteLog(typeof(BASService), "调用SaveMAILUSER:传入参数mailuser=" + mailuser.USER_NAME);
                // Saving goes through the BLL's update call. A positive affected count maps to
                // "1", and anything else maps to "0" with an empty message.
                int nRes = mailuserBLL.UpdateMAILUSER(mailuser);
                if (nRes > 0)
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

        #region 公告管理
        /// <summary>
        /// 查询所有公告
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ANNOUNCEMENTList GetANNOUNCEMENTLst()
        {
            // Uses the same header, log and null-check pattern as the mail-user query, over the
            // whole announcement table.
            Business.Entities.BAS.ANNOUNCEMENTList result = new ANNOUNCEMENTList();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetANNOUNCEMENTLst");
                ANNOUNCEMENTBLL announcementBLL = new ANNOUNCEMENTBLL();
                // Returns every announcement whatever its STATUS, unlike GetBAS_ANNOUNCEMENTList,
                // which keeps only STATUS "1".
                List<Business.Entities.BAS.ANNOUNCEMENTEntity> announcementLst = announcementBLL.GetAllANNOUNCEMENTList();
                if (announcementLst != null)
                {
                    result.resultData = announcementLst;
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
        /// 根据ID查询公告
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ANNOUNCEMENTList GetANNOUNCEMENTByID(int id)
        {
            Business.Entities.BAS.ANNOUNCEMENTList result = new ANNOUNCEMENTList();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetANNOUNCEMENTByID:传入参数id=" + id);
                ANNOUNCEMENTBLL announcementBLL = new ANNOUNCEMENTBLL();
                // The BLL returns one entity for an id, so it is wrapped in a new list to fit the
                // list-shaped resultData of ANNOUNCEMENTList.
                List<Business.Entities.BAS.ANNOUNCEMENTEntity> announcementLst = new List<ANNOUNCEMENTEntity>();
                announcementLst.Add(announcementBLL.GetANNOUNCEMENTByID(id));
                // The list was just created, so this test passes whenever no exception occurred.
                // If the id is not found, the code is "1" and resultData holds one null element.
                if (announcementLst != null)
                {
                    result.resultData = announcementLst;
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
        /// 删除公告
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ANNOUNCEMENTQuery RemoveANNOUNCEMENT(int id)
        {
            Business.Entities.BAS.ANNOUNCEMENTQuery result = new ANNOUNCEMENTQuery();
            ANNOUNCEMENTBLL announcementBLL = new ANNOUNCEMENTBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveANNOUNCEMENT:传入参数id=" + id);
                // The BLL's remove call takes a list of id strings, so the single int is turned
                // into its decimal text. For example, id 42 becomes the list ["42"].
                List<string> ids = new List<string>();
                ids.Add(id.ToString());
                // With one id in the list, a positive count means that announcement was removed,
                // and zero means nothing matched.
                int res = announcementBLL.RemoveANNOUNCEMENT(ids);
                if (res > 0)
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
        /// 保存公告
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public ANNOUNCEMENTQuery SaveANNOUNCEMENT(ANNOUNCEMENTEntity announcement)
        {
            Business.Entities.BAS.ANNOUNCEMENTQuery result = new ANNOUNCEMENTQuery();
            ANNOUNCEMENTBLL announcementBLL = new ANNOUNCEMENTBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                // A null announcement throws here while the title is read for logging, so the BLL
                // is never reached and the result is "-1".
                LogHelper.WriteLog(typeof(BASService), "调用SaveANNOUNCEMENT:传入参数ANNOUNCEMENT_TITLE=" + announcement.ANNOUNCEMENT_TITLE);
                // As with mail users, saving is an update call whose positive count means success.
                int nRes = announcementBLL.UpdateANNOUNCEMENT(announcement);
                if (nRes > 0)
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

        /// <summary>
        /// 获取所有有效公告
        /// </summary>
        [WebMethod]
        public string GetBAS_ANNOUNCEMENTList()
        {
            // An empty string is the reply for a null list, an empty list and any exception alike.
            string list = "";
            try
            {
                LogHelper.WriteLog(typeof(CONTRACTService), "调用GetBAS_ANNOUNCEMENTList");
                ANNOUNCEMENTBLL wareDetailBLL = new ANNOUNCEMENTBLL();
                List<Business.Entities.BAS.ANNOUNCEMENTEntity> announRes = wareDetailBLL.GetAllANNOUNCEMENTList();
                // The null check comes first, so Count is only read on a non-null list.
                if (announRes != null && announRes.Count > 0)
                {
                    //status =1 为有效
                    announRes = announRes.Where(p => p.STATUS == "1").ToList();
                    // Only the filtered list is serialized. If nothing has STATUS "1", the reply
                    // is "[]" rather than "". For example, three rows with STATUS "1", "0" and "1"
                    // produce a JSON array of two.
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(announRes);
                }
                else
                {
                    list = "";
                }
            }
            catch (Exception)
            {
                // The exception is dropped without logging, so failures show up to callers only as
                // an empty string.
                list = "";
            }
            return list;
        }

        #region 输入信息录入查询
        /// <summary>
        /// 输入信息录入查询
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public PROINFOList GetInputInfoByOID(int obj_id)
        {
            Business.Entities.BAS.PROINFOList result = new PROINFOList();
            // PROINFOBLL supplies the input-info rows. The local's name does not match its type,
            // but it is the only BLL used in this method.
            PROINFOBLL framePaymentBLL = new PROINFOBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetInputInfoByOID,参数obj_id:" + obj_id);
                // Rows are fetched for the given obj_id. A null return gives "0", and an empty
                // list gives "1" with no rows.
                List<Business.Entities.BAS.PROINFOEntity> inputInfoRes = framePaymentBLL.GetInputInfoByOID(obj_id);
                if (inputInfoRes != null)
                {
                    result.resultData = inputInfoRes;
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
        /// <summary>
        /// 根据日期查询系统日志
        /// </summary>
        [WebMethod]
        public Business.Entities.ERR.FTPLOGList GetLogPath(string _date)
        {
            var result = new Business.Entities.ERR.FTPLOGList();
            try
            {
                // The log folder is the directory named log under the application's base
                // directory.
                string _Path = AppDomain.CurrentDomain.BaseDirectory + "log";
                // The file name _date + ".txt" is used as a search pattern across all subfolders,
                // so * or ? in _date act as wildcards. If the log folder is missing, GetFiles
                // throws, the catch sets "-1", and resultData stays null because the next line is
                // never reached.
                string[] files = System.IO.Directory.GetFiles(_Path, _date + ".txt", SearchOption.AllDirectories);
                // resultData is created only after the search succeeds. A search with no matching
                // files therefore returns an empty list rather than null.
                result.resultData = new List<Business.Entities.ERR.FTPLogEntity>();
                foreach (string s in files)
                {
                    Business.Entities.ERR.FTPLogEntity entity = new Business.Entities.ERR.FTPLogEntity();
                    // The base-directory prefix is replaced by the LogUrl app setting, turning a
                    // local path into a path under that setting. For example, a file at base +
                    // "log\sub\X.txt" becomes LogUrl + "log\sub\X.txt". If LogUrl is not
                    // configured, Replace receives null and simply removes the prefix.
                    entity.log_path = s.Replace(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["LogUrl"]);
                    // log_name is built from the request text, not from the matched file. When
                    // wildcards match several files, every entry carries the same name.
                    entity.log_name = _date + ".txt";
                    result.resultData.Add(entity);
                }
                    
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }

        #region 预警规则
        /// <summary>
        /// 范围筛选+精确匹配查询预警管理
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITIONList getWARNING_CONDITIONByParams(string management, string status, string name)
        {
            // Same pattern as the other list queries. The three filters are passed to the BLL as
            // given, and any range or exact matching happens there.
            WARNING_CONDITIONList result = new WARNING_CONDITIONList();
            WARNING_CONDITIONBLL conditionBLL = new WARNING_CONDITIONBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_CONDITIONByParams,参数management:" + management + ";status:" + status + ";name:" + name);
                // Only a null result maps to "0". Filters that match nothing still give "1" with
                // an empty list.
                List<Business.Entities.BAS.WARNING_CONDITIONEntity> conditionRes = conditionBLL.getWARNING_CONDITIONByParams(management, status,name);
                if (conditionRes != null)
                {
                    result.resultData = conditionRes;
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
        /// 删除预警规则
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITIONQuery RemoveWARNING_CONDITION(int id)
        {
            WARNING_CONDITIONQuery result = new WARNING_CONDITIONQuery();
            WARNING_CONDITIONBLL conditionBLL = new WARNING_CONDITIONBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_CONDITION:传入参数id=" + id);

                // The BLL returns an affected count for the single condition id. Zero gives "0"
                // with the delete-failed message.
                int res = conditionBLL.RemoveWARNING_CONDITION(id);
                if (res > 0)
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
        /// 根据ID查询预警预警配置-条件
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITION_DETAILList getWARNING_CONDITION_DETAILByID(int id)
        {
            WARNING_CONDITION_DETAILList result = new WARNING_CONDITION_DETAILList();
            WARNING_CONDITION_DETAILBLL conditionDetailBLL = new WARNING_CONDITION_DETAILBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_CONDITION_DETAILByID,参数id:" + id);
                // Returns the detail rows stored under the given condition id. A null result is
                // "0", and no rows is "1" with an empty list.
                List<Business.Entities.BAS.WARNING_CONDITION_DETAILEntity> detailRes = conditionDetailBLL.getWARNING_CONDITION_DETAILByID(id);
                if (detailRes != null)
                {
                    result.resultData = detailRes;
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
        /// 保存预警规则
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITIONQuery SaveWARNING_CONDITION(WARNING_CONDITIONEntity entity,
          List<WARNING_CONDITION_DETAILEntity> mxList, List<WARNING_CONDITION_ROLEEntity> jsList)
        {
            Business.Entities.BAS.WARNING_CONDITIONQuery result = new WARNING_CONDITIONQuery();
            WARNING_CONDITIONBLL conditionBLL = new WARNING_CONDITIONBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                // Only the condition name is logged. A null entity throws here and yields "-1"
                // before anything is saved.
                LogHelper.WriteLog(typeof(BASService), "调用SaveWARNING_CONDITION:传入参数name=" + entity.CONDITION_NAME);
                // The condition, its detail list and its role list go to the BLL in one call. The
                // reply reports only whether the returned count was positive.
                int nRes = conditionBLL.SaveWARNING_CONDITION(entity, mxList, jsList);
                if (nRes > 0)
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
        #endregion 预警规则

        #region 预警角色
        /// <summary>
        /// 获取预警角色信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLEList getWARNING_ROLELst()
        {
            WARNING_ROLEList result = new WARNING_ROLEList();
            WARNING_ROLEBLL warnroleBLL = new WARNING_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_ROLELst");
                // Lists every warning role, with the same null-to-"0" mapping as the other list
                // queries.
                List<Business.Entities.BAS.WARNING_ROLEEntity> warnroleRes = warnroleBLL.getWARNING_ROLELst();
                if (warnroleRes != null)
                {
                    result.resultData = warnroleRes;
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
        /// 根据ID获取预警角色信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLEList getWARNING_ROLEByID(int id)
        {
            WARNING_ROLEList result = new WARNING_ROLEList();
            WARNING_ROLEBLL warnroleBLL = new WARNING_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_ROLEByID,id=" + id);
                // The single role returned for the id is wrapped in a list. As with
                // GetANNOUNCEMENTByID, an id that is not found still yields "1" with one null
                // element.
                List<Business.Entities.BAS.WARNING_ROLEEntity> warnroleRes = new List<WARNING_ROLEEntity>();
                warnroleRes.Add(warnroleBLL.getWARNING_ROLEByID(id));
                if (warnroleRes != null)
                {
                    result.resultData = warnroleRes;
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
        /// 根据id获取预警角色所属条件
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITION_ROLEList getWARNING_CONDITION_ROLEByCID(int id)
        {
            WARNING_CONDITION_ROLEList result = new WARNING_CONDITION_ROLEList();
            WARNING_CONDITION_ROLEBLL condition_roleBLL = new WARNING_CONDITION_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_CONDITION_ROLEByCID,id=" + id);
                // Fetches the condition-role rows for the id given as CID, which is the same key
                // that SaveWARNING_CONDITION writes through its role list.
                List<Business.Entities.BAS.WARNING_CONDITION_ROLEEntity> warnroleRes = condition_roleBLL.getWARNING_CONDITION_ROLEByCID(id);
                if (warnroleRes != null)
                {
                    result.resultData = warnroleRes;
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
        /// 获取所有预警条件角色信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_CONDITION_ROLEList getWARNING_CONDITION_ROLE()
        {
            WARNING_CONDITION_ROLEList result = new WARNING_CONDITION_ROLEList();
            WARNING_CONDITION_ROLEBLL warnroleBLL = new WARNING_CONDITION_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_CONDITION_ROLE");
                // Returns all condition-role rows without any filter, for callers that need the
                // whole mapping at once.
                List<Business.Entities.BAS.WARNING_CONDITION_ROLEEntity> warnroleRes = warnroleBLL.getWARNING_CONDITION_ROLE();
                if (warnroleRes != null)
                {
                    result.resultData = warnroleRes;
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
        /// 保存预警角色
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLEQuery SaveWARNING_ROLE(WARNING_ROLEEntity entity)
        {
            Business.Entities.BAS.WARNING_ROLEQuery result = new WARNING_ROLEQuery();
            WARNING_ROLEBLL warnroleBLL = new WARNING_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                // A null entity throws on this name read and yields "-1" before the BLL is
                // reached.
                LogHelper.WriteLog(typeof(BASService), "调用SaveWARNING_ROLE:传入参数name=" + entity.ROLE_NAME);
              // Saving a role calls the BLL's create method rather than an update. A positive
              // return maps to "1".
              int  nRes = warnroleBLL.CreateWARNING_ROLE(entity);
                if (nRes > 0)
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
        /// 删除预警角色
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLEQuery RemoveWARNING_ROLE(int id)
        {
            WARNING_ROLEQuery result = new WARNING_ROLEQuery();
            WARNING_ROLEBLL warnroleBLL = new WARNING_ROLEBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_ROLE:传入参数id=" + id);

                // The BLL's affected count decides the reply. Zero gives "0" with the
                // delete-failed message, as in the other delete methods.
                int res = warnroleBLL.RemoveWARNING_ROLE(id);
                if (res > 0)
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
        #endregion 预警角色

        #region 预警成员配置
        /// <summary>
        /// 获取预警成员配置信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLE_USERList GetWARNING_ROLE_USERLst(int id)
        {
            WARNING_ROLE_USERList result = new WARNING_ROLE_USERList();
            WARNING_ROLE_USERBLL role_userBLL = new WARNING_ROLE_USERBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetWARNING_ROLE_USERLst,id=" + id);
                // Passes the id to GetWARNING_ROLE_USERLst, which is a different BLL query from
                // the one used by getWARNING_ROLE_USERLstByRID below.
                List<Business.Entities.BAS.WARNING_ROLE_USEREntity> role_userRes = role_userBLL.GetWARNING_ROLE_USERLst(id);
                if (role_userRes != null)
                {
                    result.resultData = role_userRes;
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
        /// 根据ID获取预警成员配置信息
        /// </summary>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("costHeader")]
        public WARNING_ROLE_USERList getWARNING_ROLE_USERLstByRID(int id)
        {
            WARNING_ROLE_USERList result = new WARNING_ROLE_USERList();
            WARNING_ROLE_USERBLL role_userBLL = new WARNING_ROLE_USERBLL();
            try
            {
                string msg = "";

                if (!costHeader.IsValid(ref msg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = msg;
                    return result;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_ROLE_USERLstByRID,id=" + id);
                // Looks up role-user rows through the BLL's by-role-id query. A null result is
                // "0", and an empty list is "1".
                List<Business.Entities.BAS.WARNING_ROLE_USEREntity> role_userRes = role_userBLL.getWARNING_ROLE_USERLstByRID(id);
                if (role_userRes != null)
                {
                    result.resultData = role_userRes;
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
        #endregion 预警成员配置
    }
}
