/*
 * Exposes SOAP web methods for warning configuration. They save and remove the users and company
 * codes attached to a warning role, list a role's company codes, search contract warnings by
 * filter, and change a contract warning's status. Every method follows the same sequence: create a
 * result object and a BLL instance, validate the SOAP header through costHeader, log the call,
 * delegate to the BLL, and map the outcome to resultCode "1" (success), "0" (nothing affected or
 * no data) or "-1" (rejected header or exception). The shared costHeader field is filled from the
 * incoming request before each method body runs, which is why validation can come first.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;


namespace CostSys.BusinessService
{
    public partial class BASService : System.Web.Services.WebService
    {
        #region 预警配置新增修改查询
        /// <summary>
        /// Each method's SoapHeader("costHeader") attribute binds the incoming header to this
        /// public field by name, so renaming the field without changing every attribute string
        /// would break the binding.
        /// </summary>
        public CostSoapHeader costHeader = new CostSoapHeader();
        /// <summary>
        /// 保存配置预警人员
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery SaveWARNING_ROLE_USER(int id, List<WARNING_ROLE_USEREntity> userLst)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            // The BLL is constructed before the try block, so an exception from its constructor is
            // not caught here and does not become a "-1" result.
            CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL();
            try
            {
                string strMessage = "";
                // IsValid reports the failure reason through strMessage; on failure the method
                // returns "-1" with that reason before logging or touching any data.
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                // Only the id goes into the log; the contents of userLst are not recorded.
                LogHelper.WriteLog(typeof(BASService), "调用SaveWARNING_ROLE_USER:传入参数id=" + id.ToString());
                // The BLL returns a count: any value above zero gives "1", and zero or a negative
                // value gives "0". For example, a save that affects 3 rows returns "1".
                if (bll.SaveWARNING_ROLE_USER(id,userLst) > 0)
                {
                    query.resultCode = "1";
                }
                else
                {
                    query.resultCode = "0";
                }
                // Both success and "0" get an empty message here, unlike the Remove methods, which
                // give "删除失败!" on a zero count.
                query.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // An exception leaves resultMsg unassigned by this method. The caller gets "-1"
                // without the explanation that a header failure would carry.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }

            return query;
        }

        /// <summary>
        /// 删除配置预警人员
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery RemoveWARNING_ROLE_USER(int id)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_ROLE_USER:传入参数id=" + id.ToString());
                // Removal is by the single record id; a zero count, such as an id that no longer
                // exists, gives "0" with "删除失败!".
                if (bll.RemoveWARNING_ROLE_USER(id) > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "删除失败!";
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
        /// 按角色删除配置预警人员
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery RemoveWARNING_ROLE_USERByRID(int roleid)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_USERBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_ROLE_USERByRID:传入参数id=" + roleid.ToString());
                // Removes every user entry for the given role id in one BLL call; a count of 5
                // deleted rows still yields just "1", as the count itself is not returned.
                if (bll.RemoveWARNING_ROLE_USERByRID(roleid) > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "删除失败!";
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is logged and reported only as "-1".
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }


            return query;
        }


        /// <summary>
        /// 获取预警项目代码列表
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLE_COMPANYList GetWARNING_ROLE_COMPANYLst(int id)
        {
            // The result uses the list type so resultData can carry the company entries back to
            // the caller.
            WARNING_ROLE_COMPANYList query = new WARNING_ROLE_COMPANYList();
            CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetWARNING_ROLE_COMPANYLst");
                // The id is passed through unchanged; how it selects rows is decided by the BLL.
                var lst = bll.GetWARNING_ROLE_COMPANYLst(id);
                // Only a null list counts as failure. An empty but non-null list still gives "1"
                // with empty resultData, so callers must check the list length to tell "no codes"
                // apart from a successful lookup.
                if (lst != null)
                {
                    query.resultData = lst;
                    query.resultCode = "1";
                }
                else
                {
                    // On "0", resultData is not assigned here and keeps whatever default the list
                    // type gives it.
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
        /// 保存配置预警项目代码
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery SaveWARNING_ROLE_COMPANY(int id, List<WARNING_ROLE_COMPANYEntity> companyLst)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                // As with user saves, only the id is logged, not the submitted companyLst.
                LogHelper.WriteLog(typeof(BASService), "调用SaveWARNING_ROLE_COMPANY:传入参数id=" + id.ToString());
                // Same count rule as the user save: above zero gives "1", otherwise "0", always
                // with an empty message.
                if (bll.SaveWARNING_ROLE_COMPANY(id, companyLst) > 0)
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
        /// 删除配置预警项目代码
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery RemoveWARNING_ROLE_COMPANY(int id)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_ROLE_COMPANY:传入参数id=" + id.ToString());
                // Deletes one company-code entry by record id; a zero count gives "0" with
                // "删除失败!".
                if (bll.RemoveWARNING_ROLE_COMPANY(id) > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "删除失败!";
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
        /// 按角色删除配置预警项目代码
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery RemoveWARNING_ROLE_COMPANYByRID(int roleid)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL bll = new CostSys.Common.BLL.BAS.WARNING_ROLE_COMPANYBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveWARNING_ROLE_COMPANYByRID:传入参数roleid=" + roleid.ToString());
                // Deletes all company-code entries for the role; unlike the user version, the log
                // labels the value roleid.
                if (bll.RemoveWARNING_ROLE_COMPANYByRID(roleid) > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "删除失败!";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the role-wide delete are reported only as "-1", with no message
                // set here.
                LogHelper.WriteLog(typeof(BASService), ex);
                query.resultCode = "-1";
            }


            return query;
        }

        /// <summary>
            /// 获取合同预警查询列表
            /// </summary>
            /// <param name="condition_type">预警种类</param>
            /// <param name="managementsystem">项目代码</param>
            /// <param name="company_name">分公司</param>
            /// <param name="condition_level">预警级别</param>
            /// <param name="DateB">预警提示开始时间</param>
            /// <param name="DateE">预警提示结束时间</param>
            /// <param name="user_name">责任人</param>
            /// <param name="contract_display_id">合同号</param>
            /// <param name="contract_name">合同名称</param>
            /// <param name="status">状态</param>
            /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_CONTRACTList getWARNING_CONTRACTByParam(string managementsystem, string condition_type, string company_name, string condition_level, string DateB, string DateE, string user_name, string contract_display_id, string contract_name, int status,string login_user)
        {
            // Same result-list pattern as GetWARNING_ROLE_COMPANYLst, but the data comes from the
            // contract warning BLL.
            WARNING_CONTRACTList query = new WARNING_CONTRACTList();
            CostSys.Common.BLL.BAS.WARNING_CONTRACTBLL bll = new CostSys.Common.BLL.BAS.WARNING_CONTRACTBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                // No filter values are logged, so the log alone cannot reproduce a query.
                LogHelper.WriteLog(typeof(BASService), "调用getWARNING_CONTRACTByParam");
                // All eleven arguments pass through unchanged, including login_user. The date
                // bounds DateB and DateE stay strings here, so their format and parsing are left
                // to the BLL.
                var lst = bll.getWARNING_CONTRACTByParam(managementsystem,condition_type,company_name,condition_level,DateB,DateE,user_name,contract_display_id,contract_name,status,login_user);
                // As with the company list, an empty result still returns "1"; only null gives
                // "0".
                if (lst != null)
                {
                    query.resultData = lst;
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
        /// 修改合同预警状态
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="status">状态</param>
        /// <param name="oper_id">用户名</param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public WARNING_ROLEQuery UpdateWARNING_CONTRACT(int id, int status, string oper_id, string contract_display_id, string description)
        {
            WARNING_ROLEQuery query = new WARNING_ROLEQuery();
            // The contract warning BLL is used here for writing, not for the filtered query above.
            CostSys.Common.BLL.BAS.WARNING_CONTRACTBLL bll = new CostSys.Common.BLL.BAS.WARNING_CONTRACTBLL();
            try
            {
                string strMessage = "";
                if (!costHeader.IsValid(ref strMessage))
                {
                    query.resultCode = "-1";
                    query.resultMsg = strMessage;

                    return query;
                }
                // The log records id and status but not oper_id, contract_display_id or
                // description.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateWARNING_CONTRACT:传入参数id=" + id.ToString() + ",status=" + status.ToString());
                // The BLL receives all five values. The result is judged only by its count: above
                // zero gives "1", otherwise "0" with "状态更改失败!".
                if (bll.UpdateWARNING_CONTRACT(id, status, oper_id,contract_display_id,description) > 0)
                {
                    query.resultCode = "1";
                    query.resultMsg = string.Empty;
                }
                else
                {
                    query.resultCode = "0";
                    query.resultMsg = "状态更改失败!";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                // An exception leaves the message unassigned here, so the caller gets "-1" rather
                // than the status-change failure text.
                query.resultCode = "-1";
            }


            return query;
        }
        #endregion
    }
}
