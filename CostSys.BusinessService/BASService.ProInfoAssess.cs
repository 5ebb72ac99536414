/*
 * Exposes further SOAP web methods for cost-object and input lists, user default settings, user
 * menus and role types, assessment items and assessment checks, mail users, bulk business records
 * and client version checks. Every method except TEST_CheckVersion first validates costHeader.
 * When that check fails, the response methods return code -1 with the reason, and Test returns the
 * reason string itself. Each method then delegates to a business-layer class. Single-record
 * lookups are wrapped in one-element list responses, removals split a comma-separated id string
 * into a list, and most edits return an id from the business layer as resultData. The resultCode
 * scheme is "1" for success, "0" when nothing was found or changed, and "-1" for a rejected header
 * or an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Business.Entities.BAS;
using CostSys.Common.BLL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    #region Web Services
    /// <summary>
    /// Web Services
    /// </summary>
    public partial class BASService : System.Web.Services.WebService
    {
        #region PROINFO

        /// <summary>
        /// 获取HSDX列表
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public PROINFOList getProInfo(string obj_id)
        {

            PROINFOList rs = new PROINFOList();
            // USERBLL serves the cost-object, input and HSDX methods in this region, and each call
            // builds its own instance.
            USERBLL u = new USERBLL();

            try
            {
                string reason = "";
                // Here IsValid is called with out, while the import methods use ref. Either way, a
                // false result returns code -1 with the reason and skips the lookup.
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getProInfo");
                // obj_id is forwarded unchanged. A null result gives code 0, and any list,
                // including an empty one, gives code 1.
                List<PROINFOEntity> resultList = u.GetProInfo(obj_id);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }
        /// <summary>
        /// 获取HSDX列表
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public PROINFOList getProInfo_NC(string obj_name)
        {

            PROINFOList rs = new PROINFOList();
            USERBLL u = new USERBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getProInfo");
                // The flow is the same as getProInfo, but the list is filtered by obj_name through
                // USERBLL.getProInfo_NC.
                List<PROINFOEntity> resultList = u.getProInfo_NC(obj_name);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }
        /// <summary>
        /// 获取INPUTINFO列表
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public INPUTINFOList getInputInfo(string obj_id)
        {

            INPUTINFOList rs = new INPUTINFOList();
            USERBLL u = new USERBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用getInputInfo");
                // Returns the input records for obj_id from USERBLL.GetInputInfo, with a null
                // result mapped to code 0.
                List<INPUTINFOEntity> resultList = u.GetInputInfo(obj_id);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }


        /// <summary>
        /// HSDX删除
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public PROINFOQuery RemoveHSDX(string code)
        {
            PROINFOQuery rs = new PROINFOQuery();
            USERBLL u = new USERBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveHSDX:传入参数code=" + code);
                // The comma-separated codes become a list, so "A1,B2" gives ["A1","B2"]. Spaces
                // around commas stay inside the items, and an empty string gives a single empty
                // entry. A null code throws and ends in code -1.
                List<string> resultList = code.Split(',').ToList();
                // A positive count of removed rows is success. Zero gives code 0, and on both
                // branches resultMsg is cleared.
                if (u.RemoveHSDX(resultList) > 0)
                {
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// HSDX编辑
        /// </summary>
        /// <param name="entity"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public PROINFOQuery UpdateHSDX_nc(PROINFOEntity entity)
        {
            PROINFOQuery rs = new PROINFOQuery();
            USERBLL u = new USERBLL();
            // This edit delegates to USERBLL.CreateHSDX. temp_fixed_asset_id is filled through out
            // and becomes resultData only when CreateHSDX returns a positive count.
            string temp_fixed_asset_id;

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateHSDX_nc:传入参数entity=" + entity);
                if (u.CreateHSDX(entity, out temp_fixed_asset_id) > 0)
                {
                    rs.resultCode = "1";
                    rs.resultData = temp_fixed_asset_id;
                }
                else
                {
                    // On failure neither resultMsg nor resultData is set.
                    rs.resultCode = "0";
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        #endregion PROINFO

        #region 默认设置

        /// <summary>
        /// 加载USER_DEFAULTOBJ
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public USER_DEFAULTOBJList GetUSER_DEFAULTOBJByID(int user_id)
        {
            USER_DEFAULTOBJList rs = new USER_DEFAULTOBJList();
            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetUSER_DEFAULTOBJByID:传入参数user_id=" + user_id);
                List<USER_DEFAULTOBJEntity> resultList = new List<USER_DEFAULTOBJEntity>();
                // The single default-object record for user_id is wrapped in a one-element list to
                // fit the list-shaped response.
                resultList.Add(new USER_DEFAULTOBJBLL().GetUSER_DEFAULTOBJByID(user_id));
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// 保存USER_DEFAULTOBJ
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public USER_DEFAULTOBJQuery UpdateUSER_DEFAULTOBJ(USER_DEFAULTOBJEntity entity)
        {
            USER_DEFAULTOBJQuery rs = new USER_DEFAULTOBJQuery();
            USER_DEFAULTOBJBLL BLL = new USER_DEFAULTOBJBLL();
            // new_id is filled through out by UpdateUSER_DEFAULTOBJ and returned as resultData
            // when the affected count is positive.
            int new_id;
            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateUSER_DEFAULTOBJ:传入参数entity=" + entity);
                if (BLL.UpdateUSER_DEFAULTOBJ(entity, out new_id) > 0)
                {
                    rs.resultCode = "1";
                    rs.resultData = new_id;
                }
                else
                {
                    rs.resultCode = "0";
                }

                // resultMsg is cleared after either outcome of the save, but not in the catch.
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }
        #endregion

        #region USERROLE

        /// <summary>
        /// 加载USERROLE
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public USERROLEList2 GetUserRole(string userId)
        {
            USERROLEList2 rs = new USERROLEList2();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetUserRole: user_id=" + userId);
                // The response always carries one item that bundles the user id, that user's menus
                // and role types.
                List<USERROLEEntity2> resultList = new List<USERROLEEntity2>();
                USERROLEEntity2 item = new USERROLEEntity2();
                item.USER_ID = userId;
                // The menu lookup needs userId as an int, so a non-numeric or null value throws
                // here and ends in code -1. The role-type lookup on the next line takes the
                // original string.
                item.MenuList = new USERBLL().GetUserMenu(int.Parse(userId));
                item.TypeList = new USERBLL().GetUserRoleType(userId);
                resultList.Add(item);

                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }

                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }
        #endregion
        #region BUSINESS_SHANGMAO
        /// <summary>
        /// 保存BUSINESS_SHANGMAO--2019-1-6
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public BUSINESS_SHANGMAOQuery UpdateBusiness_SHANGMAO(List<BUSINESS_SHANGMAOEntity> list)
        {
            BUSINESS_SHANGMAOQuery rs = new BUSINESS_SHANGMAOQuery();
            string reason;
            try
            {
                string ErrorMessage = "";
                // The header check fills ErrorMessage, which is returned as resultMsg with code -1
                // when validation fails.
                if (!costHeader.IsValid(out ErrorMessage))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = ErrorMessage;
                    return rs;
                }

                // The business call is static and reports problems through reason. An empty reason
                // means success, and any text becomes resultMsg with code 0. A null list throws no
                // later than the list.Count read on the log line and ends in code -1.
                BUSINESS_SHANGMAOBLL.CreateBusiness_SHANGMAO(list, out reason);
                LogHelper.WriteLog(typeof(BASService), "调用UpdateBusiness_SHANGMAO:传入参数count=" + list.Count);
                if (string.IsNullOrEmpty(reason))
                {
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                    rs.resultMsg = reason;
                }                
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }
        #endregion
        /// <summary>
        /// A header-checked echo method. A rejected header returns the checker's reason as the
        /// result string, and otherwise the method returns "Hello:" followed by a, so 5 gives
        /// "Hello:5".
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]//头部验证
        public string Test(int a)
        {
            string reason = "";
            if (!costHeader.IsValid(out reason))
            {
                return reason;
            }
            return "Hello:" + a;
        }

        [WebMethod]
        [SoapHeader("costHeader")]
        public VERSIONQuery CheckVersion(string version)
        {
            VERSIONQuery rs = new VERSIONQuery();
            VERSIONBLL BLL = new VERSIONBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用CheckVersion:传入参数version=" + version);
                // A null entity from the version lookup means the client version is not
                // recognised, and it gives code 0 with a message saying the version is wrong.
                VERSIONEntity resultEntity = BLL.CheckVersion(version);
                if (resultEntity != null)
                {
                    // A recognised version with STATUS "1" is reported as code -1 with a
                    // system-upgrade message, the same code used for header and exception
                    // failures. Any other status is accepted with code 1 and an empty message.
                    if (resultEntity.STATUS == "1")
                    {
                        rs.resultCode = "-1";
                        rs.resultMsg = "系统升级";
                    }
                    else
                    {
                        rs.resultCode = "1";
                        rs.resultMsg = "";
                    }

                }
                else
                {
                    rs.resultCode = "0";
                    rs.resultMsg = "版本不正确";
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
                // This catch puts the full exception text inside the version message instead of
                // dropping it.
                rs.resultMsg = "版本不正确(" + e.ToString() + ")";
            }
            return rs;

        }

        /// <summary>
        /// 验证版本-测试-20181227
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        [WebMethod]
        public string TEST_CheckVersion(string version)
        {
            // This method has neither a SoapHeader attribute nor a header check. It returns an
            // empty string when the version is found, regardless of STATUS, a wrong-version
            // message when it is not found, and the exception text on failure.
            string rs = "";
            LogHelper.WriteLog(typeof(BASService), "------------1.进来了_test--------------");
            VERSIONBLL BLL = new VERSIONBLL();

            try
            {
                LogHelper.WriteLog(typeof(BASService), "调用CheckVersion:传入参数version=" + version);
                VERSIONEntity resultEntity = BLL.CheckVersion(version);

                if (resultEntity != null)
                {
                    rs = "";
                }
                else
                {
                    rs = "版本不正确";
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs = "版本不正确(" + e.ToString() + ")";
            }
            return rs;

        }

        #region ASSESS查询

        /// <summary>
        /// 加载ASSESS
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESSList GetAllASSESSList()
        {
            ASSESSList rs = new ASSESSList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetAllASSESSList");
                // Loads all assessment items from ASSESSBLL. A null result gives code 0, and any
                // list gives code 1.
                List<ASSESSEntity> resultList = new ASSESSBLL().GetAllASSESSList();
                if (resultList != null)
                {
                    rs.resultCode = "1";
                    rs.resultData = resultList;
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// ASSESS删除
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESSQuery RemoveASSESS(string assess_ids)
        {
            ASSESSQuery rs = new ASSESSQuery();
            ASSESSBLL BLL = new ASSESSBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveASSESS:传入参数assess_ids=" + assess_ids);
                // Ids are split on commas as in RemoveHSDX. A zero count gives code 0 with a fixed
                // message that the record is referenced and cannot be deleted.
                List<string> resultList = assess_ids.Split(',').ToList();
                if (BLL.RemoveASSESS(resultList) > 0)
                {
                    rs.resultCode = "1";
                    rs.resultMsg = string.Empty;
                }
                else
                {
                    rs.resultCode = "0";
                    rs.resultMsg = "标准科目已被引用，不能删除。";
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }

        /// <summary>
        /// 加载ASSESS--ID
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESSList GetASSESSByID(int assess_id)
        {
            ASSESSList rs = new ASSESSList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetASSESSByID:传入参数assess_id=" + assess_id);
                List<ASSESSEntity> resultList = new List<ASSESSEntity>();
                // The single assessment item for assess_id is wrapped in a one-element list.
                resultList.Add(new ASSESSBLL().GetASSESSByID(assess_id));
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// ASSESS编辑
        /// </summary>
        /// <param name="entity"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESSQuery UpdateASSESS(ASSESSEntity entity)
        {
            ASSESSQuery rs = new ASSESSQuery();
            ASSESSBLL BLL = new ASSESSBLL();
            int _temp;

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateASSESS:传入参数entity=" + entity.ASSESS_DISPLAY_ID);
                // The duplicate check looks up any existing item carrying entity.ASSESS_DISPLAY_ID
                // before anything is saved.
                var temp = BLL.GetASSESSByID(entity.ASSESS_DISPLAY_ID);
                // ASSESS_ID 0 marks a new item, so any existing match on the code counts as a
                // duplicate. For an existing item, a match is a duplicate only when it belongs to
                // a different id. Editing id 5 with a code held by id 7 is rejected, while a code
                // held by id 5 itself passes.
                if (entity.ASSESS_ID == 0 && temp != null)
                {
                    rs.resultMsg = "考核编码已存在。";
                    rs.resultCode = "0";
                }
                else if (entity.ASSESS_ID != 0 && temp != null && temp.ASSESS_ID != entity.ASSESS_ID)
                {
                    rs.resultMsg = "考核编码已存在。";
                    rs.resultCode = "0";
                }
                else
                {
                    // The item is saved only after both duplicate tests pass. _temp is filled
                    // through out and becomes resultData on a positive count.
                    if (BLL.UpdateASSESS(entity, out _temp) > 0)
                    {
                        rs.resultCode = "1";
                        rs.resultData = _temp;
                    }
                    else
                    {
                        rs.resultCode = "0";
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }

        #endregion 

        #region ASSESS_CHECK查询

        /// <summary>
        /// 查询ASSESS_CHECK
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESS_CHECKList GetASSESS_CHECKList(string type)
        {
            ASSESS_CHECKList rs = new ASSESS_CHECKList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetASSESS_CHECKList");
                // type is forwarded unchecked to GetASSESS_CHECKListByType. A null result gives
                // code 0.
                List<ASSESS_CHECKEntity> resultList = new ASSESS_CHECKBLL().GetASSESS_CHECKListByType(type);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// ASSESS_CHECK删除
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESS_CHECKQuery RemoveASSESS_CHECK(string ids)
        {
            ASSESS_CHECKQuery rs = new ASSESS_CHECKQuery();
            ASSESS_CHECKBLL BLL = new ASSESS_CHECKBLL();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用RemoveASSESS_CHECK:传入参数ids=" + ids);
                // Comma splitting works as in RemoveASSESS. A zero count gives code 0 with a
                // delete-failed message.
                List<string> resultList = ids.Split(',').ToList();
                if (BLL.RemoveASSESS_CHECK(resultList) > 0)
                {
                    rs.resultCode = "1";
                    rs.resultMsg = string.Empty;
                }
                else
                {
                    rs.resultCode = "0";
                    rs.resultMsg = "删除失败。";
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }

        /// <summary>
        /// ASSESS_CHECK加载--ID
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESS_CHECKList GetASSESS_CHECKByID(int id)
        {
            ASSESS_CHECKList rs = new ASSESS_CHECKList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetASSESS_CHECKByID:传入参数id=" + id);
                List<ASSESS_CHECKEntity> resultList = new List<ASSESS_CHECKEntity>();
                // The single check record for id is wrapped in a one-element list.
                resultList.Add(new ASSESS_CHECKBLL().GetASSESS_CHECKByID(id));
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;

        }

        /// <summary>
        /// ASSESS_CHECK编辑
        /// </summary>
        /// <param name="entity"></param>
        [WebMethod]
        [SoapHeader("costHeader")]
        public ASSESS_CHECKQuery UpdateASSESS_CHECK(ASSESS_CHECKEntity entity)
        {
            ASSESS_CHECKQuery rs = new ASSESS_CHECKQuery();
            ASSESS_CHECKBLL BLL = new ASSESS_CHECKBLL();
            int _temp;

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用UpdateASSESS_CHECK:传入参数entity=" + entity.ASSESS_CHECK_DISPLAY_ID);
                // Uniqueness of ASSESS_CHECK_DISPLAY_ID follows the rules of UpdateASSESS: a new
                // record with id 0 may not reuse any existing code, and an existing record may
                // keep only a code that already belongs to its own id.
                var temp = BLL.GetASSESS_CHECKByDisplayID(entity.ASSESS_CHECK_DISPLAY_ID);
                if (entity.ASSESS_CHECK_ID == 0 && temp != null)
                {
                    rs.resultMsg = "考核编码已存在。";
                    rs.resultCode = "0";
                }
                else if (entity.ASSESS_CHECK_ID != 0 && temp != null && temp.ASSESS_CHECK_ID != entity.ASSESS_CHECK_ID)
                {
                    rs.resultMsg = "考核编码已存在。";
                    rs.resultCode = "0";
                }
                else
                {
                    // The record is saved only after the duplicate checks. The id filled through
                    // out is returned as resultData on a positive count.
                    if (BLL.UpdateASSESS_CHECK(entity, out _temp) > 0)
                    {
                        rs.resultCode = "1";
                        rs.resultData = _temp;
                    }
                    else
                    {
                        rs.resultCode = "0";
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }

        #endregion 
        #region User
        /// <summary>
        /// 加载MAILUSER
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public MAILUSERList GetMAILUSERLst()
        {
            MAILUSERList rs = new MAILUSERList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetMAILUSERLst");
                // Returns every mail user from MAILUSERBLL.GetAllList. A null result gives code 0.
                List<MAILUSEREntity> resultList = new MAILUSERBLL().GetAllList();
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }
        /// <summary>
        /// 加载USER
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public MAILUSERList GetMAILUSERByOID(int obj_id, string deptlst)
        {
            MAILUSERList rs = new MAILUSERList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetMAILUSERByID:传入参数obj_id=" + obj_id + "&deptlst=" + deptlst);
                // obj_id and deptlst are forwarded unchanged to MAILUSERBLL.GetMAILUSERByOID,
                // which decides their format and meaning.
                List<MAILUSEREntity> resultList = new MAILUSERBLL().GetMAILUSERByOID(obj_id, deptlst);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }

        /// <summary>
        /// 加载USER
        /// </summary>
        [WebMethod]
        [SoapHeader("costHeader")]
        public MAILUSERList GetMAILUSERByID(int user_id)
        {
            MAILUSERList rs = new MAILUSERList();

            try
            {
                string reason = "";
                if (!costHeader.IsValid(out reason))
                {
                    rs.resultCode = "-1";
                    rs.resultMsg = reason;
                    return rs;
                }

                LogHelper.WriteLog(typeof(BASService), "调用GetMAILUSERByID:传入参数user_id=" + user_id);
                // The business layer already returns a list for user_id, so no one-element
                // wrapping is needed here, unlike the single-record lookups above.
                List<MAILUSEREntity> resultList = new MAILUSERBLL().GetMAILUSERByID(user_id);
                if (resultList != null)
                {
                    rs.resultData = resultList;
                    rs.resultCode = "1";
                }
                else
                {
                    rs.resultCode = "0";
                }
                rs.resultMsg = string.Empty;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(typeof(BASService), e);
                rs.resultCode = "-1";
            }
            return rs;
        }
        #endregion
    }
    #endregion Web Services
}
