/*
 * Exposes user-account and company/department operations as SOAP web methods, each a thin wrapper
 * over a business-layer class such as USERBLL or COMPANYBLL. Every method except WriteLog follows
 * the same order: check the costHeader SOAP header, log the call, delegate, then fold the outcome
 * into a result object whose string resultCode is 1 for data or success, 0 for no data or a
 * refused or empty change, -1 for a header failure or a caught exception, and -2 for a login by a
 * user flagged as left. Exceptions raised inside the try blocks are logged and turned into -1
 * rather than rethrown. The two login methods build a UserLoginEntity from many separate lookups,
 * several keyed on the USER_ID of the user just found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CostSys.Common.BLL.BAS;
using CostSys.Common.BLL.COST;
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;

namespace CostSys.BusinessService
{
    /// <summary>
    /// BASService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class BASService : System.Web.Services.WebService
    {
        #region 账户管理服务

        #region 获取系统用户信息列表
        /// <summary>
        /// 获取全部系统用户信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public USERList GetAllUSERList()
        {
            // The result object is created before the try so that the early header-failure return
            // and the catch block both hand back the same instance.
            USERList res = new USERList();
            try
            {
                string erro = "";
                // The header check runs before logging or any data access; when IsValid reports
                // failure, the message it writes to erro is returned with code -1 and no business
                // call is made.
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllUSERList");
                List<USEREntity> list = new USERBLL().GetAllUSERList();
                // A null list from the business layer gives code 0, while an empty but non-null
                // list still counts as success and gives code 1 with no rows.
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                // resultMsg is cleared on both the 1 and 0 paths; the catch block only sets the
                // code, so after an exception resultMsg keeps whatever value it held before.
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                // The exception is written to the log and swallowed, so the SOAP caller sees only
                // code -1 and never the exception details.
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 根据公司部门id查询系用户信息列表
        /// <summary>
        /// 获取系统用户信息列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public USERCOMPANYList GetUserByCID(int company_id, int dept_id)
        {
            USERCOMPANYList res = new USERCOMPANYList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUserByCID:传入参数company_id=" + company_id + "&dept_id=" + dept_id);
                // Both IDs are passed through unchanged; how a zero or unmatched company or
                // department ID narrows the list is decided inside USERBLL.GetUserByCID.
                List<USERCOMPANYEntity> list = new USERBLL().GetUserByCID(company_id, dept_id);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 根据用户id查询用户
        /// <summary>
        /// 根据用户ID获取系统用户详细信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public USERListFirst GetUSERByID(int user_id)
        {
            USERListFirst res = new USERListFirst();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUSERByID:传入参数user_id=" + user_id);
                // GetUSERByUID returns a sequence and only its first element is kept, so an empty
                // sequence gives null and code 0 and any further matches are ignored; a null
                // sequence would make FirstOrDefault throw and end in code -1.
                USEREntity entity = new USERBLL().GetUSERByUID(user_id).FirstOrDefault();
                if (entity != null)
                {
                    res.resultData = entity;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 修改系统用户信息
        /// <summary>
        /// 修改系统用户信息
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public USERQuery UpdateUSER(USEREntity entity)
        {
            USERQuery res = new USERQuery();
            USERBLL bll = new USERBLL();
            // user_id is filled by the out parameter of USERBLL.UpdateUSER and is only read after
            // that call reports affected rows.
            int user_id;
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用UpdateUSER:传入参数entity=" + entity);
                // The existing user with the same USER_NAME is fetched before saving so that login
                // accounts stay unique; a null entity argument throws here and ends in code -1.
                var user = bll.GetUSERByUserName(entity.USER_NAME);
                // A USER_ID of 0 marks a new user, and any existing user with that name blocks the
                // insert. Example: creating a user with a name already held by user 7 returns code
                // 0 with the duplicate-account message and saves nothing.
                if (entity.USER_ID == 0 && user != null)
                {
                    res.resultMsg = "登录账号已存在。";
                    res.resultCode = "0";
                }
                else if (entity.USER_ID != 0 && user != null && user.USER_ID != entity.USER_ID)
                {
                    res.resultMsg = "登录账号已存在。";
                    res.resultCode = "0";
                }
                else
                {
                    // A positive affected-row count gives code 1 and returns the ID written to the
                    // out parameter as resultData; zero affected rows gives code 0 with no data.
                    if (bll.UpdateUSER(entity, out user_id) > 0)
                    {
                        res.resultCode = "1";
                        res.resultData = user_id;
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

        #region 批量删除系统用户信息
        [SoapHeader("costHeader")]
        [WebMethod]
        public USERQuery RemoveUSER(string user_ids)
        {
            USERQuery res = new USERQuery();
            USERBLL bll = new USERBLL();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveUSER:传入参数user_ids=" + user_ids);
                // The ID string is split on commas only, with no trimming or removal of empty
                // pieces, so "3,5," becomes "3", "5" and ""; turning those strings into IDs is
                // left to USERBLL.RemoveUSER. A null user_ids throws here and gives -1.
                List<string> lst = user_ids.Split(',').ToList<string>();
                // Code 1 means at least one row was reported removed; a count of zero gives code 0
                // even though no exception occurred.
                if (bll.RemoveUSER(lst ) > 0)
                {
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 用户登录信息
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginList GetUserLogin(string username, string password)
        {
            UserLoginList res = new UserLoginList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                // Only the user name goes into the log; the password is passed on to the business
                // layer but never written out here.
                LogHelper.WriteLog(typeof(BASService), "调用GetUserLogin:传入参数username=" + username);
                USEREntity entity = new USEREntity();
                    // The user is matched on name and password together, replacing the placeholder
                    // entity created on the line above; a null result means no match and leads to
                    // code 0.
                    entity = new USERBLL().GetUSERByID(username, password);
                if (entity != null)
                {
                    // A user whose ISLEAVE is "1" is refused with code -2 before any menu, company
                    // or type data is loaded; resultMsg is not set on this path.
                    if (entity.ISLEAVE == "1")
                    {
                        res.resultCode = "-2";
                        return res;
                    }
                    // Each list below is allocated empty and then replaced by its lookup result,
                    // so a null lookup result ends up as null in the payload. Menu and company
                    // lists are looked up by name and password, the control-type and
                    // non-contract-type lists by the found USER_ID, and the remaining type lists
                    // are loaded without any user filter.
                    List<MenuEntity> menulist = new List<MenuEntity>();
                    menulist = new USERBLL().GetUserLoginMenu(username, password);
                    List<CompanyEntity> companylist = new List<CompanyEntity>();
                    companylist = new COMPANYBLL().GetUserLoginCompany(username, password);
                    List<MANAGEMENTSYSTEMEntity> MANAGEMENTSYSTEMList = new List<MANAGEMENTSYSTEMEntity>();
                    MANAGEMENTSYSTEMList = new MANAGEMENTSYSTEMBLL().GetAllList();
                    List<HANDING_TYPEEntity> HANDING_TYPEList = new List<HANDING_TYPEEntity>();
                    HANDING_TYPEList = new HANDING_TYPEBLL().GetAllHANDING_TYPEList();
                    List<CONTROL_TYPEEntity> CONTROL_TYPEList = new List<CONTROL_TYPEEntity>();
                    CONTROL_TYPEList = new CONTROL_TYPEBLL().GetAllCONTROL_TYPEList(entity.USER_ID);
                    List<CONTROL_SUB_TYPEEntity> CONTROL_SUB_TYPEList = new List<CONTROL_SUB_TYPEEntity>();
                    CONTROL_SUB_TYPEList = new CONTROL_SUB_TYPEBLL().GetAllCONTROL_SUB_TYPEList();
                    List<NO_CONTRACT_SUB_TYPEEntity> NO_CONTRACT_SUB_TYPEList = new List<NO_CONTRACT_SUB_TYPEEntity>();
                    NO_CONTRACT_SUB_TYPEList = new NO_CONTRACT_SUB_TYPEBLL().GetAllNO_CONTRACT_SUB_TYPEList();
                    List<NO_CONTRACT_TYPEEntity> NO_CONTRACT_TYPEList = new List<NO_CONTRACT_TYPEEntity>();
                    NO_CONTRACT_TYPEList = new NO_CONTRACT_TYPEBLL().GetAllNO_CONTRACT_TYPEList(entity.USER_ID);
                    List<QK_TYPEEntity> QK_TYPEList = new List<QK_TYPEEntity>();
                    QK_TYPEList = new QK_TYPEBLL().GetAllQK_TYPEList();
                    List<QK_SUB_TYPEEntity> QK_SUB_TYPEList = new List<QK_SUB_TYPEEntity>();
                    QK_SUB_TYPEList = new QK_SUB_TYPEBLL().GetAllQK_SUB_TYPEList();
                    List<COSTEntity> cost = new List<COSTEntity>();
                    cost = new USERBLL().GetCOSTINFO();
                    USER_DEFAULTOBJEntity defaultobj = new USER_DEFAULTOBJEntity();
                    // The user's default object is read by USER_ID; a null result is stored as is
                    // in DEFAULTEntity.
                    defaultobj = new USER_DEFAULTOBJBLL().GetUSER_DEFAULTOBJByID(entity.USER_ID);
                    UserLoginEntity userlogin = new UserLoginEntity();
                    userlogin.MenuList = menulist;
                    userlogin.CompanyList = companylist;
                    userlogin.MANAGEMENTSYSTEMList = MANAGEMENTSYSTEMList;
                    userlogin.HANDING_TYPEList = HANDING_TYPEList;
                    userlogin.CONTROL_TYPEList = CONTROL_TYPEList;
                    userlogin.CONTROL_SUB_TYPEList = CONTROL_SUB_TYPEList;
                    userlogin.NO_CONTRACT_SUB_TYPEList = NO_CONTRACT_SUB_TYPEList;
                    userlogin.NO_CONTRACT_TYPEList = NO_CONTRACT_TYPEList;
                    userlogin.QK_TYPEList = QK_TYPEList;
                    userlogin.QK_SUB_TYPEList = QK_SUB_TYPEList;
                    userlogin.user_id = entity.USER_ID;
                    userlogin.user_name = entity.USER_NAME;
                    userlogin.login_name = entity.LOGIN_NAME;
                    userlogin.user_no = entity.USER_NO;
                    userlogin.project_items = entity.PROJECT_ITEMS;
                    userlogin.COSTList = cost;
                    userlogin.DEFAULTEntity = defaultobj;
                    // System parameter 1 supplies zt_id and parameter 4 supplies ftp_info; if
                    // either lookup returned null, reading PARAM_VALUE would throw and the whole
                    // login would end with code -1 and no payload.
                    userlogin.zt_id = new SYS_PARAMSBLL().GetSYS_PARAMSByID(1).PARAM_VALUE;
                    SYS_PARAMSEntity sysparam = new SYS_PARAMSBLL().GetSYS_PARAMSByID(4);
                    userlogin.ftp_info = sysparam.PARAM_VALUE;

                    //根据user_id查询page_type
                    userlogin.page_type = new USERBLL().GetUserDefaultPage(entity.USER_ID);

                    res.resultCode = "1";
                    res.resultData = userlogin;
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }

            return res;
        }

        /// <summary>
        /// Web login variant that identifies the user by employee_id alone, with no password, and
        /// fills a smaller payload than GetUserLogin.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginList GetUserLogin_WEB(string employee_id)
        {
            UserLoginList res = new UserLoginList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUserLogin_WEB:传入参数employee_id=" + employee_id);
                USEREntity entity = new USEREntity();
                // The one-argument GetUSERByID overload resolves the user from employee_id; null
                // leads to code 0 and ISLEAVE "1" to code -2, as in GetUserLogin.
                entity = new USERBLL().GetUSERByID(employee_id);
                if (entity != null)
                {
                    if (entity.ISLEAVE == "1")
                    {
                        res.resultCode = "-2";
                        return res;
                    }
                    List<MenuEntity> menulist = new List<MenuEntity>();
                    // Menus are loaded by USER_ID and filtered to entries whose web_menu is set,
                    // so items without a web menu are dropped; a null from GetUserMenu would make
                    // Where throw and give -1.
                    menulist = new USERBLL().GetUserMenu(entity.USER_ID).Where(p=>p.web_menu!=null).ToList();
                    List<CompanyEntity> companylist = new List<CompanyEntity>();
                    // Companies come from COMPANYBLL.GetUserCompany by USER_ID, whereas
                    // GetUserLogin uses GetUserLoginCompany with name and password.
                    companylist = new COMPANYBLL().GetUserCompany(entity.USER_ID);
                    USER_DEFAULTOBJEntity defaultobj = new USER_DEFAULTOBJEntity();
                    defaultobj = new USER_DEFAULTOBJBLL().GetUSER_DEFAULTOBJByID(entity.USER_ID);
                    // Unlike GetUserLogin, the type lists, COSTList, zt_id and ftp_info are left
                    // at their defaults in this payload.
                    UserLoginEntity userlogin = new UserLoginEntity();
                    userlogin.MenuList = menulist;
                    userlogin.CompanyList = companylist;
                    userlogin.user_id = entity.USER_ID;
                    userlogin.user_name = entity.USER_NAME;
                    userlogin.login_name = entity.LOGIN_NAME;
                    userlogin.user_no = entity.USER_NO;
                    userlogin.project_items = entity.PROJECT_ITEMS;
                    userlogin.DEFAULTEntity = defaultobj;

                    //根据user_id查询page_type
                    userlogin.page_type = new USERBLL().GetUserDefaultPage(entity.USER_ID);

                    res.resultCode = "1";
                    res.resultData = userlogin;
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }

            return res;
        }
        #endregion

        #region 获取用户登陆Obj

        #region 获取用户登陆Obj【老方法】
        /// <summary>
        /// 获取用户登陆Obj
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginObjList GetUserLoginObj(string username, string obj_type)
        {
            UserLoginObjList res = new UserLoginObjList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByID:传入参数username=" + username + "&obj_type=" + obj_type);
                // username and obj_type go to the two-string OBJBLL.GetUserLoginObj overload;
                // GetUserLoginObj_new calls the three-string overload with enable_plan between
                // them.
                List<UserLoginObjEntity> list = new OBJBLL().GetUserLoginObj(username, obj_type);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        /// <summary>
        /// Writes a client-supplied message to the server log with the title in brackets; for
        /// example msgTitle "Save" and msg "timeout" give "【Save】 错误信息：timeout". Nothing is
        /// returned to the caller.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public void WriteLog(string msg, string msgTitle)
        {
            LogHelper.WriteLog(typeof(COSTService), "【" + msgTitle + "】 错误信息：" + msg);
        }
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginObjList GetUserLoginObj_JGJ(string username)
        {
            UserLoginObjList res = new UserLoginObjList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByID:传入参数username=" + username);
                // Only the user name is passed; the list comes from OBJBLL.GetUserLoginObj_JGJ and
                // is handled with the same null-means-0 rule.
                List<UserLoginObjEntity> list = new OBJBLL().GetUserLoginObj_JGJ(username);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        #region 新版获取用户登陆Obj
        /// <summary>
        /// 获取用户登陆Obj
        /// </summary>
        /// <param name="enable_plan">是否包含其他，1.是  0.否【其他：新增数据指派计划自己】</param>
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginObjList GetUserLoginObj_new(string username, string enable_plan, string obj_type)
        {
            UserLoginObjList res = new UserLoginObjList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetOBJByID:传入参数username=" + username + "&obj_type=" + obj_type + "&enable_plan=" + enable_plan);
                // enable_plan is forwarded as a string without checking; per its parameter doc it
                // is expected to be 1 or 0.
                List<UserLoginObjEntity> list = new OBJBLL().GetUserLoginObj(username, enable_plan, obj_type);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 根据人员ID查询人员具有的控制文件夹和非合同文件夹
        /// <summary>
        /// 获取用户登陆Obj
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginObjList GetUserObjLst(string userId)
        {
            UserLoginObjList res = new UserLoginObjList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetUserObjLst:传入参数userId=" + userId);
                // userId arrives as a string and reaches OBJBLL.GetUserObjLst without being
                // parsed, so any conversion happens in the business layer.
                List<UserLoginObjEntity> list = new OBJBLL().GetUserObjLst(userId);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        [SoapHeader("costHeader")]
        [WebMethod]
        public UserLoginObjList GetUserObjLst_WEB(string userId)
        {
            UserLoginObjList res = new UserLoginObjList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(COSTService), "调用GetUserObjLst_WEB:传入参数userId=" + userId);
                // Same flow as GetUserObjLst, but the list comes from OBJBLL.GetUserObjLst_WEB.
                List<UserLoginObjEntity> list = new OBJBLL().GetUserObjLst_WEB(userId);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(COSTService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #endregion

        #endregion

        #region 公司部门服务

        #region 获取所有公司部门列表
        /// <summary>
        /// 获取所有公司部门列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COMPANYList GetAllCOMPANYList()
        {
            COMPANYList res = new COMPANYList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOMPANYList");
                List<COMPANYEntity> list = new COMPANYBLL().GetAllCOMPANYList();
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }

        /// <summary>
        /// Same flow as GetAllCOMPANYList except that the data comes from
        /// COMPANYBLL.GetAllCOMPANYList2; both methods write the same log text, so log entries
        /// alone do not tell them apart.
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COMPANYList GetAllCOMPANYList2()
        {
            COMPANYList res = new COMPANYList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetAllCOMPANYList");
                List<COMPANYEntity> list = new COMPANYBLL().GetAllCOMPANYList2();
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 根据公司部门ID获取公司部门列表
        /// <summary>
        /// 根据公司部门ID获取公司部门列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COMPANYListFirst GetCOMPANYByID(int company_id)
        {
            COMPANYListFirst res = new COMPANYListFirst();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetCOMPANYByID:传入参数company_id=" + company_id);
                // A single entity is returned rather than a list; null, meaning no company or
                // department with that ID, gives code 0.
                COMPANYEntity entity = new COMPANYBLL().GetCOMPANYByID(company_id);
                if (entity != null)
                {
                    res.resultData = entity;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #region 批量删除公司部门信息
        [SoapHeader("costHeader")]
        [WebMethod]
        public COMPANYQuery RemoveCOMPANY(string company_ids)
        {
            COMPANYQuery res = new COMPANYQuery();
            COMPANYBLL bll = new COMPANYBLL();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用RemoveCOMPANY:传入参数company_ids=" + company_ids);
                // resbool is overwritten on each pass and the loop breaks as soon as it turns
                // true, so after the loop it is true only when some ID was blocked.
                bool resbool = false;
                List<string> lst = company_ids.Split(',').ToList<string>();
                // Every ID is checked before anything is removed, so one blocked entry cancels the
                // whole batch. Example: for "4,9" where 4 is a department that still has users,
                // the loop stops at 4 with its name in resultMsg, code 0 is returned and 9 is not
                // removed either.
                foreach (var id in lst)
                {
                    // int.Parse throws on an empty or non-numeric piece, such as the empty piece
                    // left by a trailing comma, and a null entity throws on DEPT_FLAG; either case
                    // ends in code -1 with nothing removed.
                    COMPANYEntity entity = new COMPANYBLL().GetCOMPANYByID(int.Parse(id));
                    //部门
                    if (entity.DEPT_FLAG == "1")
                    {
                        // DEPT_FLAG "1" marks a department, which may not be removed while any
                        // user count for it is above zero.
                        resbool = new USERBLL().GetCountByDeptID(int.Parse(id)) > 0 ? true : false;
                        if (resbool)
                        {
                            res.resultMsg = entity.COMPANY_NAME + "存在系统用户，无法删除。";
                            break;
                        }
                    }
                    //公司
                    else
                    {
                        // Any other DEPT_FLAG is treated as a company, which may not be removed
                        // while any record has it as parent.
                        resbool = new COMPANYBLL().GetCountByParentID(int.Parse(id)) > 0 ? true : false;
                        if (resbool)
                        {
                            res.resultMsg = entity.COMPANY_NAME + "存在下级部门，无法删除。";
                            break;
                        }
                    }
                }

                // The refusal message set in the loop is kept for the caller; only the non-blocked
                // path below clears resultMsg.
                if (resbool)
                {
                    res.resultCode = "0";
                }
                else
                {
                    // Reached only when no ID was blocked; all IDs are then passed to
                    // COMPANYBLL.RemoveCOMPANY in a single call, and a positive count gives code
                    // 1.
                    if (bll.RemoveCOMPANY(lst) > 0)
                    {
                        res.resultCode = "1";
                    }
                    else
                    {
                        res.resultCode = "0";
                    }
                    res.resultMsg = String.Empty;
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

        #region 获取登陆用户权限公司部门列表
        /// <summary>
        /// 获取登陆用户权限公司部门列表
        /// </summary>
        [SoapHeader("costHeader")]
        [WebMethod]
        public COMPANYList GetUserCompany(string username)
        {
            COMPANYList res = new COMPANYList();
            try
            {
                string erro = "";
                if (!costHeader.IsValid(out erro))
                {
                    res.resultCode = "-1";
                    res.resultMsg = erro;
                    return res;
                }
                LogHelper.WriteLog(typeof(BASService), "调用GetUserCompany:传入参数username=" + username);
                // The permitted companies and departments are fetched through USERBLL by user
                // name, not through COMPANYBLL.
                List<COMPANYEntity> list = new USERBLL().GetUserCompany(username);
                if (list != null)
                {
                    res.resultData = list;
                    res.resultCode = "1";
                }
                else
                {
                    res.resultCode = "0";
                }
                res.resultMsg = String.Empty;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(BASService), ex);
                res.resultCode = "-1";
            }
            return res;
        }
        #endregion

        #endregion
    }
}
