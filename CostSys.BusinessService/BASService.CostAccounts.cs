/*
 * Exposes cost-accounting master data as SOAP web methods of the partial BASService class:
 * organisation structure, industry categories (YT), category-to-account mappings, standard cost
 * accounts with their main table, and departments. Every method takes the same path: validate the
 * costHeader SOAP header, log the call, hand the work to a business-logic object created for that
 * call, and wrap the outcome in a response carrying a resultCode string, an optional resultMsg and
 * resultData. The codes are "1" for success, "0" when the data layer returns nothing or refuses
 * the change, and "-1" when the header is invalid or an exception is caught. The update methods
 * reject a display code already held by another record, and removing industry categories first
 * checks that none is referenced by accounting objects. The methods keep no state of their own
 * between calls beyond the costHeader field that the SoapHeader attribute binds for each request.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.COST;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace CostSys.BusinessService
{
    public partial class BASService : System.Web.Services.WebService
    {
        #region 部门组织架构维护 2016-08-10

        /// <summary>
        /// 获取当前登录用户的所属组织架构
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COMPANYListFirst GetUserDept(int userid)
        {
            // The response starts empty and every path below sets resultCode, so callers should
            // branch on that string; resultData stays unset unless the lookup returns something.
            COMPANYListFirst result = new COMPANYListFirst();
            try
            {
                string errorMsg = "";
                // IsValid fills errorMsg when the header fails, and the method returns before
                // logging or touching data, with code "-1" and that message, so an authentication
                // failure can be told apart from an empty result.
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUserDept:传入参数userid=" + userid);
                // A fresh USERBLL is created per call. A null entity means no organisation was
                // found for the user and yields code "0" with no data.
                COMPANYEntity data = new USERBLL().GetUserDept(userid);
                if (data != null)
                {
                    result.resultData = data;
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
                // The message is cleared on both the found and not-found paths, so code "0" with
                // an empty message means no data, not an error.
                result.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged and reported as "-1"; resultMsg is not assigned here,
                // so the caller receives no exception text.
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            // The header-failure path returns early with its own message; the success, not-found
            // and exception paths all reach this return.
            return result;
        }


        /// <summary>
        /// 获取所有有效的组织架构
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COMPANYList2 GetUserCompany2()
        {
            COMPANYList2 result = new COMPANYList2();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUserCompany2");
                // Returns every valid organisation as COMPANYEntity2 rows; a non-null but empty
                // list still counts as success with code "1", and only a null list gives "0".
                List<COMPANYEntity2> data = new USERBLL().GetUserCompany();
                if (data != null)
                {
                    result.resultData = data;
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



        #region 公司组织架构维护 2016-08-03

        /// <summary>
        /// 更新部门组织架构信息
        /// </summary>
        /// <param name="entity">组织架构实体</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COMPANYQuery UpdateCOMPANY(COMPANYEntity entity)
        {
            COMPANYQuery result = new COMPANYQuery();
            COMPANYBLL bll = new COMPANYBLL();
            // Filled through the business layer's out parameter with the id of the saved record,
            // and sent back as resultData on success.
            int new_id;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                // The entity is concatenated into the log text before any member is read, so a
                // null entity is logged first and then fails at the lookup below, ending in the
                // catch with "-1".
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOMPANY:传入参数entity=" + entity);
                // The lookup uses the caller's display code rather than its internal id, to find
                // any record already holding that code; the two checks below turn the result into
                // a uniqueness rule.
                COMPANYEntity old = bll.GetCOMPANYByID(entity.COMPANY_DISPLAY_ID);
                // A COMPANY_ID of 0 marks a new record, so any existing holder of the code is a
                // clash. Example: adding code "A01" when a record already has "A01" returns code
                // "0" with the duplicate message and nothing is saved.
                if (entity.COMPANY_ID == 0 && old != null)
                {
                    result.resultMsg = "组织架构编码已存在。";
                    result.resultCode = "0";
                    return result;
                }
                // For an edit, the clash counts only when the holder is a different record.
                // Example: editing COMPANY_ID 5 whose code belongs to record 5 passes; if the code
                // belongs to record 7, the edit is refused.
                if (entity.COMPANY_ID != 0 && old != null && old.COMPANY_ID != entity.COMPANY_ID)
                {
                    result.resultMsg = "组织架构编码已存在。";
                    result.resultCode = "0";
                    return result;
                }

                // A positive affected count is treated as success; zero or less gives "0". Unlike
                // the read methods, resultMsg is not cleared on either path.
                if (bll.UpdateCOMPANY(entity, out new_id) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = new_id;
                }
                else
                {
                    result.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        #endregion

        #region 行业分类
        #region 获取行业分类列表
        /// <summary>
        /// 获取行业分类列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YTList GetAllYTList()
        {
            YTList result = new YTList();
            YTBLL bll = new YTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllYTList");
                // The same null-versus-list rule as the other list methods applies: null gives
                // "0", and any list, including an empty one, gives "1".
                List<YTEntity> dataList = new YTBLL().GetAllYTList();
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        #region 获取行业分类
        /// <summary>
        /// 获取行业分类
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YTListFirst GetYTByID(int yt_id)
        {
            YTListFirst result = new YTListFirst();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetYTByID:传入参数yt_id=" + yt_id);
                // yt_id here is the internal id. A missing row yields code "0" with an empty
                // message and no data.
                YTEntity data = new YTBLL().GetYTByID(yt_id);
                if (data != null)
                {
                    result.resultData = data;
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
        /// 批量删除行业分类
        /// </summary>
        /// <param name="yt_ids">(格式:id1,id2,idn)</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YTQuery RemoveYT(string yt_ids)
        {
            YTQuery result = new YTQuery();
            YTBLL bll = new YTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveYT:传入参数yt_ids=" + yt_ids);
                // The ids arrive as one comma-separated string, e.g. "3,8". Each piece is parsed
                // with int.Parse below, so a blank entry, a trailing comma or a non-numeric piece
                // throws FormatException and the call returns "-1" before anything is removed; a
                // null string fails the same way at Split.
                List<string> lstYTIds = yt_ids.Split(',').ToList();
                // flag ends true only when the loop stopped on a referenced category, because each
                // pass overwrites it and the loop breaks at the first true value.
                bool flag = false;
                foreach (string yt_id in lstYTIds)
                {
                    // The category is read so that the refusal message can name it.
                    YTEntity data = new YTBLL().GetYTByID(int.Parse(yt_id));
                    // Counts the accounting objects linked to this category; any count above zero
                    // blocks the whole batch. Example: for "3,8", where 3 has no links and 8 has
                    // two, the message names category 8, the code is "0" and neither 3 nor 8 is
                    // removed.
                    flag = new OBJ_YTBLL().GetCountByYTID(int.Parse(yt_id)) > 0;
                    if (flag)
                    {
                        result.resultMsg = data.YT_NAME + "存在核算对象，无法删除。";
                        break;
                    }
                }
                // Deletion is attempted only after every id has passed the reference check, so the
                // batch is either checked in full and handed on, or rejected with no removal call
                // made.
                if (flag)
                {
                    result.resultCode = "0";
                }
                else
                {
                    // The business layer receives the original string pieces, not the parsed
                    // integers; a positive affected count means success.
                    if (bll.RemoveYT(lstYTIds) > 0)
                    {
                        result.resultCode = "1";
                    }
                    else
                    {
                        result.resultCode = "0";
                    }
                    // The message is cleared only on this branch, so the refusal text set inside
                    // the loop survives when flag is true.
                    result.resultMsg = string.Empty;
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
        /// 更新行业分类信息
        /// </summary>
        /// <param name="entity">行业分类实体</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YTQuery UpdateYT(YTEntity entity)
        {
            YTQuery result = new YTQuery();
            YTBLL bll = new YTBLL();
            int new_id;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateYT:传入参数entity=" + entity);
                // Uniqueness is checked by the display number YT_DISPLAY_ID, as in the
                // organisation update: a new record (YT_ID 0) is rejected if any holder is found,
                // and an edit is rejected if the holder has a different YT_ID.
                YTEntity old = bll.GetYTByID(entity.YT_DISPLAY_ID);
                if (entity.YT_ID == 0 && old != null)
                {
                    result.resultMsg = "业态编号已存在。";
                    result.resultCode = "0";
                    return result;
                }
                if (entity.YT_ID != 0 && old != null && old.YT_ID != entity.YT_ID)
                {
                    result.resultMsg = "业态编号已存在。";
                    result.resultCode = "0";
                    return result;
                }
                // On success the id reported by the business layer is returned as resultData, so a
                // caller that just added a category learns its new id.
                if (bll.UpdateYT(entity, out new_id) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = new_id;
                }
                else
                {
                    result.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        #endregion

        #region 行业分类科目对应
        /// <summary>
        /// 根据核算id获取科目对应列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YT_ACCOUNTList GetYT_ACCOUNTListByOID(int obj_id)
        {
            YT_ACCOUNTList result = new YT_ACCOUNTList();
            YT_ACCOUNTBLL bll = new YT_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetYT_ACCOUNTListByOID:传入参数obj_id=" + obj_id);
                // Returns the account mappings for accounting object obj_id; null gives "0", and
                // any list gives "1".
                List<YT_ACCOUNTEntity> dataList = bll.GetYT_ACCOUNTListByOID(obj_id);
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        /// 根据业态核算对象id获取进项税科目对应列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YT_ACCOUNTList GetYT_ACCOUNTListByAccountID(int obj_id, int account_id)
        {
            YT_ACCOUNTList result = new YT_ACCOUNTList();
            YT_ACCOUNTBLL bll = new YT_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                // Only obj_id is written to the log; account_id reaches the business layer but
                // does not appear in the log line.
                LogHelper.WriteLog(typeof(BASService), "调用GetYT_ACCOUNTListByAccountID:传入参数obj_id=" + obj_id);
                // Both ids are passed through unchanged, and any filtering by them happens inside
                // YT_ACCOUNTBLL.
                List<YT_ACCOUNTEntity> dataList = bll.GetYT_ACCOUNTListByAccountID(obj_id, account_id);
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        /// 根据账户核算对象获取账户列表从核算对象模版
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YT_ACCOUNTList GetYT_ACCOUNTListByAccountID_new(int obj_id, int account_id, string plan_detail_name)
        {
            YT_ACCOUNTList result = new YT_ACCOUNTList();
            YT_ACCOUNTBLL bll = new YT_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetYT_ACCOUNTListByAccountID_new:传入参数obj_id=" + obj_id);
                // plan_detail_name is passed through as given, including null or empty, and any
                // handling of it is left to the business layer.
                List<YT_ACCOUNTEntity> dataList = bll.GetYT_ACCOUNTListByAccountID_new(obj_id, account_id, plan_detail_name);
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        /// 根据账户核算对象获取账户列表
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YT_ACCOUNTList GetYT_ACCOUNTListByAID(int obj_id, int account_id, string glide_no)
        {
            YT_ACCOUNTList result = new YT_ACCOUNTList();
            YT_ACCOUNTBLL bll = new YT_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetYT_ACCOUNTListByAID:传入参数obj_id=" + obj_id);
                // glide_no is forwarded without checks alongside the two ids; as in the sibling
                // methods, only obj_id is logged.
                List<YT_ACCOUNTEntity> dataList = bll.GetYT_ACCOUNTListByAID(obj_id, account_id, glide_no);
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        /// 批量更新核算科目对照信息
        /// </summary>
        /// <param name="lst">核算对象科目对应实体</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public YT_ACCOUNTQuery UpdateYT_ACCOUNT(List<YT_ACCOUNTEntity> lst)
        {
            YT_ACCOUNTQuery result = new YT_ACCOUNTQuery();
            YT_ACCOUNTBLL bll = new YT_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                // Reading lst.Count means a null list throws here, and the call returns "-1"
                // without reaching the business layer.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateYT_ACCOUNT:传入参数lst=" + lst.Count);

                // The whole list goes to CreateYT_ACCOUNT in one call, and success is a positive
                // count from it; if the business layer returns 0, for example for an empty list,
                // the code is "0". resultMsg is left unset on every path after the header check.
                if (bll.CreateYT_ACCOUNT(lst) > 0)
                {
                    result.resultCode = "1";
                }
                else
                {
                    result.resultCode = "0";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                result.resultCode = "-1";
            }
            return result;
        }
        #endregion

        #region 搭建会计科目标准库
        #region 获取所有会计科目对应列表
        /// <summary>
        /// 获取所有会计科目对应列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTList GetAllCOST_ACCOUNTListByMain_ID(int main_id)
        {
            COST_ACCOUNTList result = new COST_ACCOUNTList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_ACCOUNTListByMain_ID,main_id:" + main_id);
                // Calls the overload of GetAllCOST_ACCOUNTList that takes main_id, so the listing
                // is narrowed by that value; GetAllCOST_ACCOUNTList below calls the parameterless
                // overload instead.
                List<COST_ACCOUNTEntity> dataList = new COST_ACCOUNTBLL().GetAllCOST_ACCOUNTList(main_id);
                if (dataList != null)
                {
                    result.resultCode = "1";
                    result.resultData = dataList;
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
        /// 获取所有会计科目对应列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTList GetAllCOST_ACCOUNTList()
        {
            COST_ACCOUNTList result = new COST_ACCOUNTList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_ACCOUNTList");
                // The parameterless overload applies no main_id filter in this method.
                List<COST_ACCOUNTEntity> dataList = new COST_ACCOUNTBLL().GetAllCOST_ACCOUNTList();
                if (dataList != null)
                {
                    result.resultCode = "1";
                    result.resultData = dataList;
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

        #region 获取会计科目对应实体
        /// <summary>
        /// 获取会计科目对应实体
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTList GetCOST_ACCOUNTByID(int account_id)
        {
            COST_ACCOUNTList result = new COST_ACCOUNTList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOST_ACCOUNTByID:传入参数account_id=" + account_id);
                // The single account is wrapped in a list so this endpoint returns the same
                // COST_ACCOUNTList type as the list endpoints, with the account as its only
                // element.
                List<COST_ACCOUNTEntity> dataList = new List<COST_ACCOUNTEntity>();
                // Whatever the lookup returns is added, so the list always holds exactly one
                // element.
                dataList.Add(new COST_ACCOUNTBLL().GetCOST_ACCOUNTByID(account_id));            
                if (dataList != null)
                {
                    result.resultData = dataList;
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
        /// 批量删除会计科目对应
        /// </summary>
        /// <param name="account_ids">(格式:id1,id2,idn)</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTQuery RemoveCOST_ACCOUNT(string account_ids)
        {
            COST_ACCOUNTQuery result = new COST_ACCOUNTQuery();
            COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCOST_ACCOUNT:传入参数account_ids=" + account_ids);
                // The comma-separated ids are split into strings and handed over unparsed, e.g.
                // "12,15" becomes "12" and "15"; checking each piece is left to the business
                // layer. A null string throws at Split and yields "-1".
                List<string> lstDeptIds = account_ids.Split(',').ToList();
                // Any count of zero or less is reported with code "0" and the message that the
                // standard account is referenced; this method does not check references itself.
                if (bll.RemoveCOST_ACCOUNT(lstDeptIds) > 0)
                {
                    result.resultCode = "1";
                    result.resultMsg = string.Empty;
                }
                else
                {
                    result.resultCode = "0";
                    result.resultMsg = "标准科目已被引用，不能删除。";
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
        /// 更新会计科目对应信息
        /// </summary>
        /// <param name="entity">会计科目对应实体</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTQuery UpdateCOST_ACCOUNT(COST_ACCOUNTEntity entity)
        {
            COST_ACCOUNTQuery result = new COST_ACCOUNTQuery();
            COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();
            int new_id;
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateCOST_ACCOUNT:传入参数entity=" + entity);
                // Uniqueness is checked by ACCOUNT_DISPLAY_ID: a new account (ACCOUNT_ID 0) may
                // not reuse an existing code, and an edit may keep its own code but may not take
                // one held by another account.
                COST_ACCOUNTEntity old = bll.GetCOST_ACCOUNTByID(entity.ACCOUNT_DISPLAY_ID);
                if (entity.ACCOUNT_ID == 0 && old != null)
                {
                    result.resultMsg = "科目编码已存在。";
                    result.resultCode = "0";
                    return result;
                }
                if (entity.ACCOUNT_ID != 0 && old != null && old.ACCOUNT_ID != entity.ACCOUNT_ID)
                {
                    result.resultMsg = "科目编码已存在。";
                    result.resultCode = "0";
                    return result;
                }
                // On success the new_id from the business layer is returned as resultData; a
                // non-positive count gives "0" without a message.
                if (bll.UpdateCOST_ACCOUNT(entity,out new_id) > 0)
                {
                    result.resultCode = "1";
                    result.resultData = new_id;
                }
                else
                {
                    result.resultCode = "0";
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
        /// 增加基础账
        /// </summary>
        /// <param name="cost_accountList">会计科目对应实体</param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNTQuery CreateCOST_ACCOUNT(List<COST_ACCOUNTEntity> cost_accountList)
        {
            COST_ACCOUNTQuery result = new COST_ACCOUNTQuery();
            COST_ACCOUNTBLL bll = new COST_ACCOUNTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用CreateCOST_ACCOUNT:传入参数cost_accountList=" + cost_accountList);

                // Running total of the affected counts across the batch.
                int intCount = 0;

                // Each entity is created by a separate business-layer call, and this method opens
                // no transaction, so an exception on a later entity is reported as "-1" after the
                // earlier calls have already run.
                foreach (COST_ACCOUNTEntity costEntity in cost_accountList)
                {
                    intCount = intCount + bll.CreateCOST_ACCOUNT(costEntity);
                }


                // Success needs only one entity to affect a row. Example: three entities returning
                // 1, 0 and 1 give a total of 2 and code "1"; an empty list gives 0 and code "0"; a
                // null list throws at the foreach and gives "-1".
                if (intCount>0)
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
        #region 获取所有会计科目主表列表
        /// <summary>
        /// 获取所有会计科目主表列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public COST_ACCOUNT_MAINList GetAllCOST_ACCOUNT_MAINList()
        {
            COST_ACCOUNT_MAINList result = new COST_ACCOUNT_MAINList();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOST_ACCOUNT_MAINList");
                // Lists the account main-table entries from COST_ACCOUNTBLL; null gives "0", and
                // any list, including an empty one, gives "1".
                List<COST_ACCOUNT_MAINEntity> dataList = new COST_ACCOUNTBLL().GetAllCOST_ACCOUNT_MAINList();
                if (dataList != null)
                {
                    result.resultCode = "1";
                    result.resultData = dataList;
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
        #endregion

        #region 搭建用户部门组织架构

        #region 获取所有用户组织架构列表
        /// <summary>
        /// 获取所有用户组织架构关系列表
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public DEPTList GetAllDEPTList()
        {
            DEPTList result = new DEPTList();
            DEPTBLL bll = new DEPTBLL();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllDEPTList");
                // Follows the shared list rule: null gives "0", and any returned list gives "1"
                // with the list as resultData.
                List<DEPTEntity> dataList = new DEPTBLL().GetAllDEPTList();
                if (dataList != null)
                {
                    result.resultData = dataList;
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

        #region 获取用户组织架构
        /// <summary>
        /// 获取用户组织架构
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("costHeader")]
        public DEPTListFirst GetDEPTByID(int dept_id)
        {
            DEPTListFirst result = new DEPTListFirst();
            try
            {
                string errorMsg = "";
                if (!costHeader.IsValid(ref errorMsg))
                {
                    result.resultCode = "-1";
                    result.resultMsg = errorMsg;
                    return result;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetDEPTByID:传入参数dept_id=" + dept_id);
                // Looks up one department by internal id; a missing department returns "0" with an
                // empty message and resultData left unset.
                DEPTEntity data = new DEPTBLL().GetDEPTByID(dept_id);
                if (data != null)
                {
                    result.resultData = data;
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

        #endregion
    }
}
