/*
 * Wraps USERDAL for users, menus, companies, cost and project lookups, bank details, role types
 * and K2 approval flags, turning the DataTable or data-access rows it returns into business
 * entities. Every public method creates its own USERDAL, so the class keeps no state between calls
 * and needs no set-up order. Most list methods pass a null table straight through as a null result
 * rather than an empty list, so callers must test for null. The private mappers at the end copy
 * user and project fields between the data-access and business entity types.
 */
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using System.Data;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// Stateless facade: each method builds a fresh USERDAL, so instances can be shared or created
    /// per call without affecting results.
    /// </summary>
    public class USERBLL
    {
        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // The sequence is also used by UpdateUSER and CreateUSER to assign USER_ID before an
            // insert.
            var userDAL = new USERDAL();
            return userDAL.GetSequence();
        }

        /// <summary>
        /// 获取用户的登录菜单
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public List<MenuEntity> GetUserLoginMenu(string username, string password)
        {
            // The credentials go straight to the data layer, which decides which menu rows match;
            // this method only converts what comes back.
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetUserLoginMenu(username, password);
            if (dt != null)
            {
                // Each row of the table becomes one MenuEntity; a table with no rows gives an
                // empty list, while a null table gives null below.
                return CommonFunction.DataTableToEntity<MenuEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取用户的所有菜单
        /// </summary>
        /// <returns></returns>
        public List<MenuEntity> GetUserMenu(int strID)
        {
            // Unlike GetUserLoginMenu, this lookup takes only the numeric user id and no password.
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetUserMenu(strID);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<MenuEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取用户默认登录页面
        /// </summary>
        /// <returns></returns>
        public string GetUserDefaultPage(int user_id)
        {
            // Both a null table and a table with no rows give an empty string, so callers cannot
            // tell the two cases apart.
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetUserDefaultPage(user_id);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is read even if the query returns several; its page_type
                    // column is converted with ToString.
                    return dt.Rows[0]["page_type"].ToString();
                }
                else
                {
                    return "";
                }
                
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// 获取用户所属公司
        /// </summary>
        /// <returns></returns>
        public List<COMPANYEntity> GetUserCompany(string username)
        {
            var userDAL = new USERDAL();
            // The DAL is called once here to test for null and again on the next line to get the
            // table that is converted.
            if (userDAL.GetUserCompany(username) != null)
            {
                return CommonFunction.DataTableToEntity<COMPANYEntity>(userDAL.GetUserCompany(username));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first converted row as the user's department record, or null when the table
        /// is null or has no rows, because FirstOrDefault yields null on an empty list.
        /// </summary>
        public COMPANYEntity GetUserDept(int userid)
        {
            var userDAL = new USERDAL();
            if (userDAL.GetUserDept(userid) != null)
            {
                return CommonFunction.DataTableToEntity<COMPANYEntity>(userDAL.GetUserDept(userid)).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取DEPT对应公司
        /// </summary>
        /// <returns></returns>
        public List<COMPANYEntity2> GetUserCompany()
        {
            // Parameterless overload of GetUserCompany: it reads a different shape,
            // COMPANYEntity2, and needs no user name.
            var userDAL = new USERDAL();
            if (userDAL.GetUserCompany() != null)
            {
                return CommonFunction.DataTableToEntity<COMPANYEntity2>(userDAL.GetUserCompany());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取成本中心生产单位对应关系列表
        /// </summary>
        /// <returns></returns>
        public List<COSTEntity> GetCOSTINFO()
        {
            // As with the other lookups here, the DAL is queried for the null test and then again
            // for the table that is converted.
            var userDAL = new USERDAL();
            if (userDAL.GetCOSTINFO() != null)
            {
                return CommonFunction.DataTableToEntity<COSTEntity>(userDAL.GetCOSTINFO());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据公司ID查看用户列表
        /// </summary>
        /// <returns></returns>
        public List<USERCOMPANYEntity> GetUserByCID(int company_id
            , int dept_id)
        {
            // Both ids go unchanged to the DAL for each of its two calls; how a zero or missing id
            // is treated is decided there.
            var userDAL = new USERDAL();
            if (userDAL.GetUserByCID(company_id, dept_id) != null)
            {
                return CommonFunction.DataTableToEntity<USERCOMPANYEntity>(userDAL.GetUserByCID(company_id, dept_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取所有用户列表
        /// </summary>
        /// <returns></returns>
        public List<USEREntity> GetAllUSERList()
        {
            var userDAL = new USERDAL();
            // This path returns typed data-access USER objects rather than a DataTable, so it uses
            // the private mapper instead of DataTableToEntity.
            IList<DataAccess.Entities.BAS.USER> list = userDAL.GetAllUSERList();
            if (list != null)
            {
                // Each USER is copied field by field through DataAccessToBussiness; an empty list
                // maps to an empty list, not null.
                return list.Select(u => DataAccessToBussiness(u)).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户ID取用户
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public USEREntity GetUSERByID(int user_id)
        {
            var userDAL = new USERDAL();
            // The int overload of GetUSERByID; the string overloads below look up by user number
            // or by name and password instead.
            if (userDAL.GetUSERByID(user_id) != null)
            {
                return DataAccessToBussiness(userDAL.GetUSERByID(user_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户ID取用户
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public List<USEREntity> GetUSERByUID(int user_id)
        {
            var userDAL = new USERDAL();
            // Unlike GetUSERByID(int), this one receives a DataTable and returns a list, so
            // several rows for the same id all come back.
            if (userDAL.GetUSERByUID(user_id) != null)
            {
                // Conversion here goes through DataTableToEntity rather than
                // DataAccessToBussiness, so which USEREntity fields get filled depends on the
                // table's columns, not on the mapper's field list.
                return CommonFunction.DataTableToEntity<USEREntity>(userDAL.GetUSERByUID(user_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户名称取用户
        /// </summary>
        /// <param name="user_name"></param>
        /// <returns></returns>
        public USEREntity GetUSERByUserName(string user_name)
        {
            var userDAL = new USERDAL();
            if (userDAL.GetUSERByUserName(user_name) != null)
            {
                return DataAccessToBussiness(userDAL.GetUSERByUserName(user_name));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <returns></returns>
        public USEREntity GetUSERByID(string user_name, string user_pwd)
        {
            var userDAL = new USERDAL();
            // Login check: a non-null result from the DAL counts as a match, and the user is
            // fetched a second time for mapping.
            if (userDAL.GetUSERByID(user_name, user_pwd) != null)
            {
                return DataAccessToBussiness(userDAL.GetUSERByID(user_name, user_pwd));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户编码获取用户信息
        /// </summary>
        /// <param name="user_no"></param>
        /// <returns></returns>
        public USEREntity GetUSERByID(string user_no)
        {
            var userDAL = new USERDAL();
            // Single-string overload: a call with one string argument resolves here, while a call
            // with an int goes to the user-id version.
            if (userDAL.GetUSERByID(user_no) != null)
            {
                return DataAccessToBussiness(userDAL.GetUSERByID(user_no));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Passes the count straight through from the DAL with no null handling, since the result
        /// is an int.
        /// </summary>
        public int GetCountByDeptID(int dept_id)
        {
            var userDAL = new USERDAL();
            return userDAL.GetCountByDeptID(dept_id);
        }
        /// <summary>
        /// 取所有银行信息列表
        /// </summary>
        /// <returns></returns>
        public List<BANK_INFOEntity> GetBankInfo()
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetBankInfo();
            // The bank lookups all follow the same shape: a null table gives null, otherwise every
            // row becomes a BANK_INFOEntity.
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<BANK_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据对象ID取银行信息
        /// </summary>
        /// <returns></returns>
        public List<BANK_INFOEntity> GetBankInfoByOBJID(int obj_id)
        {
            var userDAL = new USERDAL();
            // Looks banks up by object id, where GetBankInfoByCID below matches on a company name
            // string despite its name.
            DataTable dt = userDAL.GetBankInfoByOBJID(obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<BANK_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据公司名称取银行信息
        /// </summary>
        /// <returns></returns>
        public List<BANK_INFOEntity> GetBankInfoByCID(string company_name)
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetBankInfoByCID(company_name);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<BANK_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 取供应商银行信息集合
        /// </summary>
        /// <returns></returns>
        public List<BANK_INFOEntity> GetSupplyBankInfo(string supply_id)
        {
            var userDAL = new USERDAL();
            // Supplier id is passed as a string; the two-argument variant below also narrows by
            // bank number.
            DataTable dt = userDAL.GetSupplyBankInfo(supply_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<BANK_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 取供应商银行信息集合
        /// </summary>
        /// <returns></returns>
        public List<BANK_INFOEntity> GetSupplyBankInfoByNUM(string bankNum, string supplyID)
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetSupplyBankInfoByNUM(bankNum, supplyID);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<BANK_INFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据工程主键取项目信息
        /// </summary>
        /// <returns></returns>
        public List<PROINFOEntity> GetProInfo(string obj_id)
        {
            var userDAL = new USERDAL();
            // A single-argument overload that returns every matching project row; the two-argument
            // GetProInfo further down returns only the first.
            DataTable dt = userDAL.GetProInfo(obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<PROINFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据工程名称取项目信息(NC)
        /// </summary>
        /// <returns></returns>
        public List<PROINFOEntity> getProInfo_NC(string obj_name)
        {
            var userDAL = new USERDAL();
            // Matches by project name rather than by key, through a separate DAL query.
            DataTable dt = userDAL.getProInfo_NC(obj_name);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<PROINFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 取成本科目集合
        /// </summary>
        /// <returns></returns>
        public List<INPUTINFOEntity> GetInputInfo(string obj_id)
        {
            var userDAL = new USERDAL();
            // Returns all cost subject rows for the object; GetInputInfoByCode narrows to one
            // code.
            DataTable dt = userDAL.GetInputInfo(obj_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<INPUTINFOEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 取成本科目信息
        /// </summary>
        /// <returns></returns>
        public INPUTINFOEntity GetInputInfoByCode(string obj_id,string code)
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetInputInfoByCode(obj_id, code);
            if (dt != null)
            {
                // Keeps only the first converted row; no rows gives null, and extra rows for the
                // same object and code are dropped.
                return CommonFunction.DataTableToEntity<INPUTINFOEntity>(dt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取成本中心信息
        /// </summary>
        /// <returns></returns>
        public NCDEPT_INFOEntity GetNCDeptInfo(string code,string name)
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetNCDeptInfo(code,name);
            if (dt != null)
            {
                // Like GetInputInfoByCode, only the first matching row is returned, and null when
                // nothing matches.
                return CommonFunction.DataTableToEntity<NCDEPT_INFOEntity>(dt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取项目信息
        /// </summary>
        /// <returns></returns>
        public PROINFOEntity GetProInfo(string obj_id, string name)
        {
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetProInfo(obj_id,name);
            if (dt != null)
            {
                // Overload of GetProInfo that returns a single entity: the first row, or null when
                // the table is null or empty.
                return CommonFunction.DataTableToEntity<PROINFOEntity>(dt).FirstOrDefault();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public int UpdateUSER(USEREntity userEntity, out int id)
        {
            var userDAL = new USERDAL();
            // USER_ID of 0 is the signal for a new user; any other value is treated as an existing
            // user to update.
            if (userEntity.USER_ID == 0)
            {
                // The id is taken from the sequence before the insert so it can be returned
                // through the out parameter; for example an entity with USER_ID 0 gets the next
                // sequence value, which is both written to id and stored by CreateUSER.
                userEntity.USER_ID = new USERDAL().GetSequence();
                id = userEntity.USER_ID;
                //标识新增
                userEntity.PROJECT_ITEMS = 1;
                // PROJECT_ITEMS set just above is carried into the data-access USER by the mapper,
                // so it is stored with the new row.
                return userDAL.CreateUSER(BussinessToDataAccess(userEntity));
            }
            else
            {
                // For an existing user the id is echoed back unchanged, and PROJECT_ITEMS keeps
                // whatever value the caller supplied.
                id = userEntity.USER_ID;
                return userDAL.UpdateUSER(BussinessToDataAccess(userEntity));
            }
        }
        /// <summary>
        /// 更新核算对象
        /// </summary>
        /// <param name="proEntity"></param>
        /// <returns></returns>
        public int CreateHSDX(PROINFOEntity proEntity, out string code)
        {
            var userDAL = new USERDAL();
            // The out code is copied from the input before the insert, so the caller receives the
            // entity's own CODE whatever the insert returns.
            code = proEntity.CODE;
            return userDAL.CreateHSDX(BussinessToDataAccess_HSDX(proEntity));
        }

        /// <summary>
        /// 更新K2审批状态
        /// </summary>
        /// <returns></returns>
        public int UpdateK2_FlagByID(string tablename, string keyname, string keyvalue)
        {
            // Table name, key column and key value are all passed as strings to the DAL, which
            // builds the update from them.
            return new USERDAL().UpdateK2_FlagByID(tablename,keyname,keyvalue);
        }

        /// <summary>
        /// 更新K2审批状态(毁约工程)
        /// </summary>
        /// <returns></returns>
        public int UpdateK2_FlagHYGHByID(string tablename, string keyname, string keyvalue)
        {
            // Same arguments as UpdateK2_FlagByID but routed to a separate DAL update.
            return new USERDAL().UpdateK2_FlagHYGHByID(tablename, keyname, keyvalue);
        }

        /// <summary>
        /// 更新K2审批状态(毁约工程)
        /// </summary>
        /// <returns></returns>
        public int UpdateK2_FlagHYGH_CancelByID(string tablename, string keyname, string keyvalue)
        {
            // Counterpart of UpdateK2_FlagHYGHByID that calls the DAL's cancel update with the
            // same three strings.
            return new USERDAL().UpdateK2_FlagHYGH_CancelByID(tablename, keyname, keyvalue);
        }


        /// <summary>
        /// 获取K2审批状态
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public int GetK2_FlagByID(string tablename, string keyname, string keyvalue)
        {
            // Returns the DAL's int directly; what each flag value means is defined in the data
            // layer.
            return new USERDAL().GetK2_FlagByID(tablename, keyname, keyvalue);
        }


        /// <summary>
        /// 获取K2审批状态
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public int GetK2_FlagHYGHByID(string tablename, string keyname, string keyvalue)
        {
            // Reads the flag through the HYGH query, which matches UpdateK2_FlagHYGHByID.
            return new USERDAL().GetK2_FlagHYGHByID(tablename, keyname, keyvalue);
        }

        /// <summary>
        /// 获取创建人
        /// </summary>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public DataTable GetOPER_IDByID(string tablename, string keyname, string keyvalue)
        {
            // The raw DataTable is returned without conversion, so callers read the columns
            // themselves.
            return new USERDAL().GetOPER_IDByID(tablename, keyname, keyvalue);
        }
        /// <summary>
        /// 获取创建人
        /// </summary>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public DataTable GetOPER_IDByID2(string tablename, string keyname, string keyvalue)
        {
            // Same signature as GetOPER_IDByID but backed by a different DAL query.
            return new USERDAL().GetOPER_IDByID2(tablename, keyname, keyvalue);
        }
        /// <summary>
        /// 获取创建人
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public DataTable GetOPER_IDByID3(string tablename, string keyname, string keyvalue)
        {
            // A third variant with the same arguments, again returning the DAL table unchanged.
            return new USERDAL().GetOPER_IDByID3(tablename, keyname, keyvalue);
        }
        /// <summary>
        /// 获取申请人对应组织结构负责人（房产批租）
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="keyname"></param>
        /// <param name="keyvalue"></param>
        /// <returns></returns>
        public DataTable GetOPER_IDByHOUSESID(string tablename, string keyname, string keyvalue)
        {
            // Returns the DAL table as is, with the same three string arguments as the
            // GetOPER_IDByID variants.
            return new USERDAL().GetOPER_IDByHOUSESID(tablename, keyname, keyvalue);
        }
        #region 工作岗位类型

        /// <summary>
        /// 获取工作岗位类型
        /// </summary>
        /// <returns></returns>
        public List<ROLETYPEEntity> GetRoleType()
        {
            // A null table gives null; otherwise each row becomes a ROLETYPEEntity.
            var userDAL = new USERDAL();
            DataTable dt = userDAL.GetRoleType();
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<ROLETYPEEntity>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取工作岗位类型用户列表
        /// </summary>
        /// <returns></returns>
        public List<ROLETYPEEntity2> GetRoleTypeUserLst(string type_no)
        {
            var userDAL = new USERDAL();
            // The type number is passed as a string and each returned row is converted to
            // ROLETYPEEntity2.
            DataTable dt = userDAL.GetRoleTypeUserLst(type_no);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<ROLETYPEEntity2>(dt);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更新组岗位人员关系
        /// </summary>
        /// <param name="save_entity"></param>
        public void UpdateRoleTypeLst(ROLETYPEEntity2 save_entity)
        {
            var userDAL = new USERDAL();
            // Looks for an existing link keyed by TYPE_FLAG, ROLE_TYPE and USER_ID, with the user
            // id turned into a string for the query.
            DataTable dt = userDAL.GetRoleTypByRUID(save_entity.TYPE_FLAG, save_entity.ROLE_TYPE, save_entity.USER_ID.ToString());
            ROLETYPEEntity2 role_entity = null;
            if (dt != null)
            {
                // A null table leaves role_entity null, which is treated the same as finding no
                // row.
                role_entity = CommonFunction.SingleRowDataTableToEntity<ROLETYPEEntity2>(dt);
            }
            //如果不存在，则添加
            if (role_entity == null)
            {
                // Insert when no existing link was found, update otherwise; for example a user
                // already linked to the same flag and role is updated, not inserted twice.
                userDAL.InsertRoleType(save_entity.TYPE_FLAG, save_entity.ROLE_TYPE, save_entity.USER_ID.ToString());
            }
            else
            {
                userDAL.UpdateRoleType(save_entity.TYPE_FLAG, save_entity.ROLE_TYPE, save_entity.USER_ID.ToString());
            }
        }

        /// <summary>
        /// 批量保存岗位与人员对应关系
        /// </summary>
        /// <param name="lst">要插入的岗位对应人员list</param>
        public void UpdateRoleTypeLst1(List<ROLETYPEEntity2> lst)
        {
            var userDAL = new USERDAL();
            // The whole list goes to the DAL in one call; unlike UpdateRoleTypeLst, this method
            // does no per-item existence check of its own.
            userDAL.UpdateRoleTypeLst(lst);
        }

        /// <summary>
        /// 删除工作岗位类型
        /// </summary>
        /// <param name="role_id"></param>
        public void DeleteRoleType(string role_id)
        {
            var userDAL = new USERDAL();
            // The role id is handed to the DAL as a string with no checks here.
            userDAL.DeleteRoleType(role_id);
        }

        /// <summary>
        /// 获取用户所属岗位
        /// </summary>
        /// <returns></returns>
        public List<ROLETYPEEntity> GetUserRoleType(string user_id)
        {
            var userDAL = new USERDAL();
            // Lists the role types linked to one user, with the user id passed as a string.
            DataTable dt = userDAL.GetUserRoleType(user_id);
            if (dt != null)
            {
                return CommonFunction.DataTableToEntity<ROLETYPEEntity>(dt);
            }
            else
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public int CreateUSER(USEREntity userEntity)
        {
            var userDAL = new USERDAL();
            // Unlike UpdateUSER, this always takes a new sequence value and overwrites any USER_ID
            // the caller set, and PROJECT_ITEMS is left as the caller supplied it.
            userEntity.USER_ID = new USERDAL().GetSequence();
            return userDAL.CreateUSER(BussinessToDataAccess(userEntity));
        }

        /// <summary>
        /// 添加核算对象
        /// </summary>
        /// <param name="PROINFOEntity"></param>
        /// <returns></returns>
        public int CreateHSDX(PROINFOEntity PROINFOEntity)
        {
            var userDAL = new USERDAL();
            // Same insert as the other CreateHSDX overload, but without returning the code.
            return userDAL.CreateHSDX(BussinessToDataAccess_HSDX(PROINFOEntity));
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user_idList"></param>
        /// <returns></returns>
        public int RemoveUSER(List<string> user_idList)
        {
            // Deletes every user whose id is in the list, with ids given as strings; the returned
            // int comes from the DAL.
            return new USERDAL().RemoveUSER(user_idList);
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public int RemoveUSER(int user_id)
        {
            // Single-id overload of RemoveUSER, passing the int id straight through.
            return new USERDAL().RemoveUSER(user_id);
        }
        /// <summary>
        /// 删除核算对象
        /// </summary>
        /// <param name="codeList"></param>
        /// <returns></returns>
        public int RemoveHSDX(List<string> codeList)
        {
            // Takes string codes, matching the CODE field that CreateHSDX stores.
            return new USERDAL().RemoveHSDX(codeList);
        }


        #region 值转换
        /// <summary>
        /// 数据映射
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private USEREntity DataAccessToBussiness(USER user)
        {
            // Copies eleven fields one to one; any other USEREntity property keeps its default, so
            // a new column must be added here and in BussinessToDataAccess to round-trip.
            var entity = new USEREntity
            {
                USER_ID = user.USER_ID,
                USER_NAME = user.USER_NAME,
                COMPANY_ID = user.COMPANY_ID,
                DEPT_ID = user.DEPT_ID,
                OPER_ID = user.OPER_ID,
                OPER_TIME = user.OPER_TIME,
                PASSWORD = user.PASSWORD,
                LOGIN_NAME = user.LOGIN_NAME,
                USER_NO = user.USER_NO,
                PROJECT_ITEMS = user.PROJECT_ITEMS,
                ISLEAVE = user.ISLEAVE
            };
            return entity;
        }
        private USER BussinessToDataAccess(USEREntity entity)
        {
            // Mirror of DataAccessToBussiness over the same eleven fields, so an entity copied one
            // way and back keeps those values.
            var user = new USER
            {
                USER_ID = entity.USER_ID,
                USER_NAME = entity.USER_NAME,
                COMPANY_ID = entity.COMPANY_ID,
                DEPT_ID = entity.DEPT_ID,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME,
                PASSWORD = entity.PASSWORD,
                LOGIN_NAME = entity.LOGIN_NAME,
                USER_NO = entity.USER_NO,
                PROJECT_ITEMS = entity.PROJECT_ITEMS,
                ISLEAVE = entity.ISLEAVE
            };
            return user;
        }
        #endregion
        /// <summary>
        /// 核算对象数据转换
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private PROINFO BussinessToDataAccess_HSDX(PROINFOEntity entity)
        {
            // Builds the data-access PROINFO used by both CreateHSDX overloads; note that the
            // business PK_ID is stored as PK_DEFDOC, while the other four fields keep their names.
            var user = new PROINFO
            {
                CODE = entity.CODE,
                NAME = entity.NAME,
                OBJ_DISPLAY_ID = entity.OBJ_DISPLAY_ID,
                PID = entity.PID,
                PK_DEFDOC = entity.PK_ID
            };
            return user;
        }
    }
}
