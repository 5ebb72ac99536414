/*
 * Exposes role and permission management as ASMX SOAP web methods on the partial BASService class,
 * covering user data-permission rows, role detail rows and role menus, user-role records, roles,
 * and role types. Each method follows the same path: it builds a fresh result object, checks the
 * costHeader SOAP header through IsValid, logs the call, delegates to a BLL object created for
 * that call, and maps the BLL outcome to resultCode. In most methods "1" means success, "0" means
 * the BLL returned null or a non-positive count, and "-1" means a rejected header or a caught
 * exception, which is only logged. The methods share no fields apart from costHeader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities;
using CostSys.Common.BLL;
using System.ServiceModel;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;

using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;

namespace CostSys.BusinessService
{
    /// <summary>
    /// BASService 的摘要说明
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region OBJ_USER_ROLE 数据权限表
        
        /// <summary>
		/// 根据指定的ID集合来删除记录.
		/// </summary>
		/// <param name="ids">要删除的ID列表.</param>
		/// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public OBJ_USER_ROLEQuery RemoveOBJ_USER_ROLE(string ids)
        {
            // The SoapHeader attribute on this method makes ASMX bind the incoming SOAP header to
            // the costHeader member before the body runs, and the IsValid check below reads it.
            // The result object starts empty, and each exit path fills resultCode.
            OBJ_USER_ROLEQuery res = new OBJ_USER_ROLEQuery();
            // This is created outside the try, so an exception from the BLL constructor is not
            // turned into a "-1" result. It leaves the method and reaches the caller as a SOAP
            // fault instead.
            OBJ_USER_ROLEBLL bll = new OBJ_USER_ROLEBLL();
            try
            {
				// Whatever IsValid writes into validMes through ref is returned as resultMsg with
				// code "-1". The check runs before logging, so a rejected call writes no call log
				// entry. Because it sits inside the try, an exception from IsValid itself also
				// ends as "-1".
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用RemoveOBJ_USER_ROLE:传入参数ids=" + ids);
                // The ids are forwarded to the BLL as raw strings, with no trimming or number
                // parsing. "3,5" gives ["3","5"], "3,,5" keeps an empty middle entry, and "" gives
                // one empty string. A null ids throws NullReferenceException here, and the catch
                // turns that into "-1".
                List<string> lst = ids.Split(',').ToList();
                // The BLL return value is read as a count: any positive value is success "1", and
                // zero or a negative value is "0".
                if (bll.RemoveOBJ_USER_ROLE(lst) > 0)
                {
                    res.resultCode = "1";
                } 
				else
                {
                    res.resultCode = "0";
                }
                // resultMsg is cleared on both the "1" and the "0" path, so a "0" carries no
                // explanation text.
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // The exception is logged and reported only as "-1". resultMsg is not set on this
                // path, so the caller receives no exception text.
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }


        /// <summary>
        /// 根据对象id和用户id来删除数据权限表记录
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="user_id"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public OBJ_USER_ROLEQuery RemoveOBJ_USER_ROLEByOUID(int obj_id, int user_id)
        {
            // This uses the same header check, logging and code mapping as RemoveOBJ_USER_ROLE.
            // The rows are chosen by the pair of object id and user id instead of an id list.
            OBJ_USER_ROLEQuery res = new OBJ_USER_ROLEQuery();
            OBJ_USER_ROLEBLL bll = new OBJ_USER_ROLEBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveOBJ_USER_ROLEByOUID:传入参数obj_id=" + obj_id + " user_id=" + user_id);
                // Both ids are passed unchecked, so 0 or negative values reach the BLL as they
                // are. A positive return maps to "1", and anything else maps to "0".
                if (bll.RemoveOBJ_USER_ROLEByOUID(obj_id, user_id) > 0)
                {
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        
		/// <summary>
		/// 根据ID更新记录
		/// </summary>
		/// <param name="lst">要更新的实体.</param>
		/// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public OBJ_USER_ROLEQuery UpdateOBJ_USER_ROLE(OBJ_USER_ROLEEntity[] lst)
        {
            OBJ_USER_ROLEQuery res = new OBJ_USER_ROLEQuery();
            OBJ_USER_ROLEBLL bll = new OBJ_USER_ROLEBLL();
            // This receives the id the BLL hands back through ref. The same variable is reused
            // across the loop, so after several updates it holds the last value written.
            int id = 0;

            try
            {
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用UpdateOBJ_USER_ROLE:传入参数list=" + lst);
                // Each entity is updated in its own BLL call, and the loop does not stop at a
                // failure, so later entities are still written after an earlier one fails. A null
                // array makes Count() throw ArgumentNullException, which ends as "-1". An empty
                // array skips the loop and leaves resultCode at the query object's initial value.
                for (int i = 0; i < lst.Count(); i++)
                {
                    OBJ_USER_ROLEEntity entity = lst[i];
                    if (bll.UpdateOBJ_USER_ROLE(entity, ref id) > 0)
                    {
                        // Once any entity has failed, resultCode stays "0", and a later success
                        // cannot raise it back. Example with three entities whose updates return
                        // 1, 0, 1: the code goes "1", then "0", then stays "0", while resultData
                        // holds the id from the third.
                        if (res.resultCode != "0")
                        {
                            res.resultCode = "1";
                        }
                        // resultData is overwritten on every success, so it reports only the id of
                        // the last entity that updated, not one id per entity.
                        res.resultData = id;
                    }
                    else
                    {
                        // A failure does not touch resultData, which keeps the id from the most
                        // recent earlier success, if there was one.
                        res.resultCode = "0";
                    }
                }
               
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion
        #region ROLE_DETAIL 角色明细表

        /// <summary>
        /// 获取所有角色明细记录
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_DETAILList GetAllROLE_DETAILList()
        {
            // Returns every role detail row wrapped in the list result type.
            ROLE_DETAILList res = new ROLE_DETAILList();
            ROLE_DETAILBLL bll = new ROLE_DETAILBLL();
            try
            {
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用GetAllROLE_DETAILList");
                List<ROLE_DETAILEntity> lst = bll.GetAllROLE_DETAILList();
                // Only a null list from the BLL counts as failure "0". An empty list is still
                // success "1", with empty resultData.
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        
        /// <summary>
        /// 根据id获取集合
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_DETAILList GetROLE_DETAILByID(int id)
        {
            // There is no BLL local here, because the lookup below constructs its own
            // ROLE_DETAILBLL inside the try.
            ROLE_DETAILList res = new ROLE_DETAILList();
            try
            {
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用GetROLE_DETAILByID:传入参数id=" + id);
				// The single lookup result is wrapped in a list created here, so the null check
				// below always passes. The code is "1" whenever no exception occurs, and a null
				// lookup result becomes a one-element list holding null rather than a "0".
				List<ROLE_DETAILEntity> lst = new List<ROLE_DETAILEntity>();
				lst.Add(new ROLE_DETAILBLL().GetROLE_DETAILByID(id));
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
		/// <summary>
		/// 根据指定的ID集合来删除记录.
		/// </summary>
		/// <param name="ids">要删除的ID列表.</param>
		/// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_DETAILQuery RemoveROLE_DETAIL(string ids)
        {
            // Mirrors RemoveOBJ_USER_ROLE for role detail rows: the same header check, comma split
            // and positive-count test.
            ROLE_DETAILQuery res = new ROLE_DETAILQuery();
            ROLE_DETAILBLL bll = new ROLE_DETAILBLL();
            try
            {
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用RemoveROLE_DETAIL:传入参数ids=" + ids);
                // Split keeps empty entries, so a trailing comma as in "4,7," sends ["4","7",""]
                // to the BLL.
                List<string> lst = ids.Split(',').ToList();
                if (bll.RemoveROLE_DETAIL(lst) > 0)
                {
                    res.resultCode = "1";
                } 
				else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        
		/// <summary>
		/// 根据ID更新记录
		/// </summary>
		/// <param name="entity">要更新的实体.</param>
		/// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_DETAILQuery UpdateROLE_DETAIL(ROLE_DETAILEntity entity)
        {
            // This updates a single entity with no loop, so unlike UpdateOBJ_USER_ROLE, resultData
            // is the id of this entity alone.
            ROLE_DETAILQuery res = new ROLE_DETAILQuery();
            ROLE_DETAILBLL bll = new ROLE_DETAILBLL();
            // The BLL sets this through ref. It is copied to resultData only when the update
            // reports a positive count, so a failure returns no id.
            int id = 0;

            try
            {
				string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
				
				LogHelper.WriteLog(typeof(BASService), "调用UpdateROLE_DETAIL:传入参数entity=" + entity);
                if (bll.UpdateROLE_DETAIL(entity, ref id) > 0)
                {
                    res.resultCode = "1";
                    res.resultData = id;
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion
        
        /// <summary>
        /// 根据角色ID获取该角色菜单和操作权限
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_DETAILList2 GetMenuByRoleID(int role_id)
        {
            // Returns the menu and operation rows for one role as ROLE_DETAILEntity2 items, a
            // different shape from the plain role detail list.
            ROLE_DETAILList2 res = new ROLE_DETAILList2();
            ROLE_DETAILBLL bll = new ROLE_DETAILBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetMenuByRoleID:传入参数role_id=" + role_id);
                List<ROLE_DETAILEntity2> lst = bll.GetMenuByRoleID(role_id);
                // As with the other list reads, only null gives "0". An empty list gives "1" with
                // empty resultData.
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #region ROLE_USER 用户角色视图
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_USERList GetAllROLE_USERList()
        {
            // Reads all user-role rows. Null from the BLL maps to "0", and any list, including an
            // empty one, maps to "1".
            ROLE_USERList res = new ROLE_USERList();
            ROLE_USERBLL bll = new ROLE_USERBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllROLE_USERList");
                List<ROLE_USEREntity> lst = bll.GetAllROLE_USERList();
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }


        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_USERList GetROLE_USERByID(int id)
        {
            ROLE_USERList res = new ROLE_USERList();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetROLE_USERByID:传入参数id=" + id);
                // This uses the same wrapping as GetROLE_DETAILByID. The new list is never null,
                // so the result is "1" with one element, which may itself be null, unless an
                // exception occurs.
                List<ROLE_USEREntity> lst = new List<ROLE_USEREntity>();
                lst.Add(new ROLE_USERBLL().GetROLE_USERByID(id));
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_USERQuery RemoveROLE_USER(string ids)
        {
            ROLE_USERQuery res = new ROLE_USERQuery();
            ROLE_USERBLL bll = new ROLE_USERBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveROLE_USER:传入参数ids=" + ids);
                // The ids string is split on commas and forwarded unparsed. A null ids throws here
                // and is reported as "-1".
                List<string> lst = ids.Split(',').ToList();
                if (bll.RemoveROLE_USER(lst) > 0)
                {
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLE_USERQuery UpdateROLE_USER(ROLE_USEREntity entity)
        {
            ROLE_USERQuery res = new ROLE_USERQuery();
            ROLE_USERBLL bll = new ROLE_USERBLL();
            // The BLL hands back an id through ref, and it is returned in resultData only on
            // success.
            int id = 0;

            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateROLE_USER:传入参数entity=" + entity);
                if (bll.UpdateROLE_USER(entity, ref id) > 0)
                {
                    res.resultCode = "1";
                    res.resultData = id;
                }
                else
                {
                    // resultMsg is cleared only on this failure branch. On success it keeps
                    // whatever value the new query object was created with.
                    res.resultCode = "0";
                    res.resultMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public USERROLEList GetAllUserRoleList()
        {
            // Uses the same ROLE_USERBLL as the user-role methods, but returns USERROLEEntity rows
            // in a USERROLEList.
            USERROLEList res = new USERROLEList();
            ROLE_USERBLL bll = new ROLE_USERBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
                // This log text lacks the "调用" prefix that the other methods write, so a log
                // search on that prefix will not find this call.
                LogHelper.WriteLog(typeof(BASService), "GetAllUserRoleList");
                List<USERROLEEntity> lst = bll.GetAllUserRoleList();
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion
        #region ROLE 角色表
        /// <summary>
        /// 获取所有角色记录
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLEList GetAllROLEList()
        {
            // Reads all roles. Null maps to "0", and any list, empty included, maps to "1".
            ROLEList res = new ROLEList();
            ROLEBLL bll = new ROLEBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllROLEList");
                List<ROLEEntity> lst = bll.GetAllROLEList();
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }


        /// <summary>
        /// 根据id获取集合
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLEList GetROLEByID(int role_id)
        {
            ROLEList res = new ROLEList();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetROLEByID:传入参数role_id=" + role_id);
                // This is wrapped like the other by-id reads. The list always exists, so the code
                // is "1" unless an exception occurs, and a null lookup comes back as a one-element
                // list holding null.
                List<ROLEEntity> lst = new List<ROLEEntity>();
                lst.Add(new ROLEBLL().GetROLEByID(role_id));
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        /// <summary>
        /// 根据指定的ID集合来删除记录.
        /// </summary>
        /// <param name="role_ids">要删除的ID列表.</param>
        /// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLEQuery RemoveROLE(string role_ids)
        {
            ROLEQuery res = new ROLEQuery();
            ROLEBLL bll = new ROLEBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveROLE:传入参数role_ids=" + role_ids);
                // role_ids uses the same comma format as the other remove methods, so "2,9"
                // becomes ["2","9"]. A positive BLL count means "1", and anything else means "0".
                List<string> lst = role_ids.Split(',').ToList();
                if (bll.RemoveROLE(lst) > 0)
                {
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        /// <summary>
        /// 根据ID更新记录
        /// </summary>
        /// <param name="entity">要更新的实体.</param>
        /// <returns>大于0 : 成功.小于或等于0 : 失败.</returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLEQuery UpdateROLE(ROLEEntity entity)
        {
            ROLEQuery res = new ROLEQuery();
            ROLEBLL bll = new ROLEBLL();
            // This receives the role id from the BLL through ref, and it is returned in resultData
            // only when the update succeeds.
            int id = 0;

            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateROLE:传入参数entity=" + entity);
                // The existing role is looked up by name before any write, so the name check
                // covers both inserts and edits. A null entity throws NullReferenceException on
                // this line and is reported as "-1".
                ROLEEntity roleEn = bll.GetROLEByRName(entity.ROLE_NAME);
                // A ROLE_ID of 0 is treated as a new role, and any existing role with the same
                // name rejects it. Example: saving {ROLE_ID=0, ROLE_NAME="A"} while role 7 is
                // named "A" gives code "0" and the role-already-exists message.
                if (entity.ROLE_ID == 0 && roleEn != null)
                {
                    res.resultMsg = "角色已存在。"; res.resultCode = "0";
                }
                else if (entity.ROLE_ID != 0 && roleEn != null && !(roleEn.ROLE_ID == entity.ROLE_ID))
                {
                    // For an edit, a name match is a clash only when it belongs to another role.
                    // {ROLE_ID=7, "A"} against role 7 named "A" passes on to the update, while
                    // {ROLE_ID=9, "A"} is rejected here with code "0".
                    res.resultMsg = "角色已存在。"; res.resultCode = "0";
                }
                else
                {
                    // This is reached only when no other role holds the name. A positive count
                    // returns "1" and the id. resultMsg is not set on this path or in the update
                    // failure branch.
                    if (bll.UpdateROLE(entity, ref id) > 0)
                    {
                        res.resultCode = "1";
                        res.resultData = id;
                    }
                    else
                    {
                        res.resultCode = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion
        /// <summary>
        /// 获取角色类型列表
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLETYPEList GetRoleType()
        {
            ROLETYPEList res = new ROLETYPEList();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetRoleType");
                // Role types come from USERBLL rather than ROLEBLL. The empty list created here is
                // replaced at once by the BLL result, so a null from the BLL still reaches the
                // null check and yields "0".
                List<ROLETYPEEntity> lst = new List<ROLETYPEEntity>();
                lst = new USERBLL().GetRoleType();
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }


        /// <summary>
        /// 根据权限类型获取该类型下面的所有用户
        /// </summary>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLETYPEList2 GetRoleTypeUserLst(string type_no)
        {
            ROLETYPEList2 res = new ROLETYPEList2();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetRoleTypeUserLst: type_no=" + type_no);
                List<ROLETYPEEntity2> lst = new List<ROLETYPEEntity2>();
                // type_no is passed to USERBLL unchecked. A null result gives "0", and any list,
                // empty included, gives "1".
                lst = new USERBLL().GetRoleTypeUserLst(type_no);
                if (lst != null)
                {
                    res.resultData = lst;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLETYPEQuery2 UpdateRoleType(List<ROLETYPEEntity2> lst)
        {
            // Saves a list of role type entries through USERBLL, not through ROLEBLL.
            ROLETYPEQuery2 res = new ROLETYPEQuery2();
            USERBLL bll = new USERBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateRoleType:传入参数list=" + lst);
                // The return of UpdateRoleTypeLst1 is not read. The code is "1" whenever the call
                // completes, and "-1" only when something throws.
                bll.UpdateRoleTypeLst1(lst);
                res.resultCode = "1";
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLETYPEQuery2 DeleteRoleType(string role_id)
        {
            ROLETYPEQuery2 res = new ROLETYPEQuery2();
            USERBLL bll = new USERBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用DeleteRoleType:传入参数role_id=" + role_id);
                // role_id arrives as a string and is passed on as it is. As with UpdateRoleType,
                // success is "1" whenever no exception is thrown.
                bll.DeleteRoleType(role_id);
                res.resultCode = "1";
                res.resultMsg = string.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        /// <summary>
        /// 更新用户数据权限
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        [SoapHeader("costHeader")]
        [WebMethod]
        public ROLETYPEQuery2 UpdateRoleUserOBJ(int user_id, List<string> lst)
        {
            ROLETYPEQuery2 res = new ROLETYPEQuery2();
            // This uses the OBJ_USER_ROLEBLL overload of UpdateOBJ_USER_ROLE that takes a user id
            // and a string list. UpdateOBJ_USER_ROLE above uses the entity-and-ref form instead.
            OBJ_USER_ROLEBLL bll = new OBJ_USER_ROLEBLL();
            try
            {
                string validMes = "";
                if (!costHeader.IsValid(ref validMes))
                {
                    res.resultCode = "-1";
                    res.resultMsg = validMes;
                    return res;
                }
                // Only user_id is logged here; the contents of lst are not written to the log.
                LogHelper.WriteLog(typeof(BASService), "调用UpdateRoleUserOBJ:传入参数user_id=" + user_id);
                // The whole list for one user goes to the BLL in a single call, so success is
                // judged on one combined return value.
                int result = bll.UpdateOBJ_USER_ROLE(user_id, lst);
                if (result > 0)
                {
                    res.resultCode = "1";
                    res.resultMsg = string.Empty;
                }
                else {
                    // A non-positive result is reported as "-1" with a save-failure message rather
                    // than "0". Here "-1" covers both this case and exceptions, and only the
                    // message tells them apart, since the exception path leaves resultMsg unset.
                    res.resultCode = "-1";
                    res.resultMsg = "保存权限失败！";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
    }
}
