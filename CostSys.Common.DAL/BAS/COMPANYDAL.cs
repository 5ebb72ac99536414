/*
 * Reads and writes company and department rows in bas_company, partly through the Smark.Data
 * Expression builder and partly through raw SQL run by CommonDAL. Each instance calls
 * CommonDAL.InitConnection in its constructor, so an instance must be created before any query.
 * Rows are never physically removed: reads filter on delete_flag "0", creation sets it to "0" and
 * removal sets it to "1". The two user-scope methods find the user, then the user's company, and
 * choose between an all-companies query and a restricted one by whether that company's PARENT_ID
 * is -1.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    public class COMPANYDAL
    {
        public COMPANYDAL()
        {
            // This also runs for the nested COMPANYDAL that GetUserLoginCompany and GetUserCompany
            // create.
            CommonDAL.InitConnection();
        }
        #region 获取最大Sequence
        /// <summary>
        ///  获取最大Sequence
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sqlstr = "select S_BAS_COMPANY.NEXTVAL from dual";
            // Oracle returns the sequence value as a decimal, which is turned into text and parsed
            // as int, so a value above int.MaxValue makes int.Parse throw. Each call consumes a
            // sequence value even if the caller never uses it.
            return int.Parse((new CommonDAL()).QueryResult<decimal>(sqlstr).ToString());
        }
        #endregion

        #region 获取单位部门主表对象List
        /// <summary>
        /// 获取单位部门主表对象List
        /// </summary>
        /// <returns></returns>
        public IList<CostSys.DataAccess.Entities .BAS.COMPANY > GetAllCOMPANYList()
        {
            Expression exp = null;
            // Only rows not soft-deleted; the ORDER BY is appended as raw SQL after this
            // condition.
            exp = COMPANY.delete_flag == "0";
            exp.AddSql("ORDER BY COMPANY_DISPLAY_ID ASC");
            return exp.List<CostSys.DataAccess.Entities .BAS.COMPANY >();
        }
        #endregion

        #region 项目部 服务器dblink 获取单位部门表
        /// <summary>
        /// 项目部 服务器dblink 获取单位部门表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCOMPANYList2()
        {
            // Both company_id and parent_id are shifted by 50000, so links between rows in the
            // result still match: company 12 under parent 3 comes out as 50012 under 50003, and a
            // top parent of -1 becomes 49999. Only non-department, non-deleted rows with a
            // managementsystem value are returned.
            string sql = @"select company_id + 50000 company_id,parent_id + 50000 parent_id,company_name  From bas_company a where dept_flag = 0 and managementsystem is not null and delete_flag = 0 order by company_display_id ";
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        #endregion

        /// <summary>
        /// 根据登录用户名与密码，联合查询
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public DataTable GetUserLoginCompany(string username, string password)
        {
            Expression exp = null;
            // The user must match on both name and password.
            exp = USER.user_name == username
                        & USER.password == password;
            // With no matching user the result is an empty DataTable with no columns, not null.
            if (exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>() == null)
                return new DataTable();
            COMPANYDAL companyDAL = new COMPANYDAL();
            //获取父级ID是否为-1，如果为-1，则为超级管理员
            //获取该用户所属部门的父级部门ID
            int parent_id = companyDAL.GetCOMPANYByID(exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>().COMPANY_ID).PARENT_ID;
            string strTemp = null; //拼接字符串
            // A parent id of -1 marks a top-level company; such users see every non-deleted,
            // non-department company.
            if (parent_id == -1)
                strTemp = "select company_id, company_display_id, company_name, parent_id\r\n                           from bas_company where delete_flag = '0' and dept_flag = '0'\r\n                           order by company_display_id";
            else
            {
                int v_company_id = exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>().COMPANY_ID;
                int v_user_id = exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>().USER_ID;
                // Otherwise the result is the user's own company plus every company owning a
                // cost_obj on which the user holds a non-deleted role; UNION drops duplicates, so
                // the own company appears once even when it matches both parts. The second part
                // applies no delete_flag or dept_flag filter to bas_company itself.
                strTemp = string.Format(@"select company_id,company_display_id, company_name, parent_id 
                           from bas_company where company_id={0} and delete_flag='0' and dept_flag='0'
                           union 
                           select company_id,company_display_id, company_name, parent_id from bas_company c 
                           where exists(select 1 from bas_obj_user_role a, cost_obj b 
                                        where a.obj_id=b.obj_id 
                                          and  a.user_id={1} and a.delete_flag ='0' and b.delete_flag='0' and b.company_id=c.company_id)
                           order by company_display_id", v_company_id, v_user_id);
            }
            return (new CommonDAL()).GetDataSet(strTemp).Tables[0];

        }


        /// <summary>
        /// 通过USER_ID 获取用户选择项目范围(项目SOB_ID)
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public DataTable GetUserCompany(int user_id)
        {
            Expression exp = null;
            // Same selection as GetUserLoginCompany but keyed by user id with no password check
            // and no null check, so an unknown id throws when its COMPANY_ID is read.
            exp = USER.user_id == user_id;
            COMPANYDAL companyDAL = new COMPANYDAL();
            //获取父级ID是否为-1，如果为-1，则为超级管理员
            //获取该用户所属部门的父级部门ID
            int parent_id = companyDAL.GetCOMPANYByID(exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>().COMPANY_ID).PARENT_ID;
            string strTemp = null; //拼接字符串
            if (parent_id == -1)
                strTemp = "select company_id, company_display_id, company_name, parent_id\r\n                           from bas_company where delete_flag = '0' and dept_flag = '0'\r\n                           order by company_display_id";
            else
            {
                int v_company_id = exp.ListFirst<CostSys.DataAccess.Entities.BAS.USER>().COMPANY_ID;
                strTemp = string.Format(@"select company_id,company_display_id, company_name, parent_id 
                           from bas_company where company_id={0} and delete_flag='0' and dept_flag='0'
                           union 
                           select company_id,company_display_id, company_name, parent_id from bas_company c 
                           where exists(select 1 from bas_obj_user_role a, cost_obj b 
                                        where a.obj_id=b.obj_id 
                                          and  a.user_id={1} and a.delete_flag ='0' and b.delete_flag='0' and b.company_id=c.company_id)
                           order by company_display_id", v_company_id, user_id);
            }
            return (new CommonDAL()).GetDataSet(strTemp).Tables[0];

        }
        #region 获取所属列表被引用个数
        /// <summary>
        /// 获取所属列表被引用个数
        /// </summary>
        /// <param name="parent_id"></param>
        /// <returns></returns>
        public int GetCountByParentID(int parent_id)
        {
            Expression exp = null;
            exp = COMPANY.parent_id == parent_id
                     & COMPANY.delete_flag == "0";
            // Loads every matching row and counts it in memory; a result of 0 means the company
            // has no live child rows.
            return exp.List<CostSys.DataAccess.Entities.BAS.COMPANY>().Count;
        }
        #endregion
        #region 获取单位部门主表对象
        /// <summary>
        /// 获取单位部门主表对象
        /// </summary>
        /// <param name="company_display_id"></param>
        /// <returns></returns>
        public CostSys.DataAccess.Entities.BAS.COMPANY GetCOMPANYByID(string company_display_id)
        {
            Expression exp = null;
            // ListFirst returns the first match or null.
            exp = COMPANY.delete_flag == "0" & COMPANY.company_display_id == company_display_id;
            return exp.ListFirst<CostSys.DataAccess.Entities.BAS.COMPANY>();
        }
        /// <summary>
        ///  获取单位部门主表对象
        /// </summary>
        /// <param name="company_id"></param>
        /// <returns></returns>
        public CostSys.DataAccess.Entities.BAS.COMPANY GetCOMPANYByID(int company_id)
        {
            Expression exp = null;
            exp = COMPANY.company_id == company_id & COMPANY.delete_flag == "0";
            return exp.ListFirst<CostSys.DataAccess.Entities.BAS.COMPANY>();
        }
        #endregion

        #region 修改 单位部门主表对象
        /// <summary>
        /// 修改 单位部门主表对象
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public int UpdateCOMPANY(CostSys.DataAccess.Entities.BAS.COMPANY company)
        {
            Expression exp = null;
            // Matches on company_id only, so a soft-deleted row is updated as well. The lambda
            // copies seven fields; COMPANY_ID and DELETE_FLAG keep their stored values.
            exp = COMPANY.company_id == company.COMPANY_ID;
            return exp.Edit<COMPANY>(o =>
            {
                o.COMPANY_NAME = company.COMPANY_NAME;
                o.PARENT_ID = company.PARENT_ID;
                o.DEPT_FLAG = company.DEPT_FLAG;
                o.OPER_ID = company.OPER_ID;
                o.OPER_TIME = company.OPER_TIME;
                o.COMPANY_DISPLAY_ID = company.COMPANY_DISPLAY_ID;
                o.MANAGEMENTSYSTEM = company.MANAGEMENTSYSTEM;
            });
        }

        #endregion

        #region 创建 单位部门主表对象
        /// <summary>
        /// 创建 单位部门主表对象
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public int CreateCOMPANY(CostSys.DataAccess.Entities.BAS.COMPANY company)
        {
            // This sets the flag on the caller's own object before saving; no key is assigned
            // here.
            company.DELETE_FLAG = "0";
            return Smark.Data.DBContext.Save(new Smark.Data.Mappings.DataObject[] { company });
        }
        #endregion

        #region 删除 单位部门主表对象(设置为删除（“1”），非物理删除)
        /// <summary>
        /// 删除 单位部门主表对象(设置为删除（“1”），非物理删除)
        /// </summary>
        /// <param name="company_idList"></param>
        /// <returns></returns>
        public int RemoveCOMPANY(List<string> company_idList)
        {
            Expression exp = null;
            // Comparing to an array matches any of the given ids, so all listed rows are flagged
            // in one update.
            exp = COMPANY.company_id == company_idList.ToArray();
            return exp.Edit<COMPANY>(o => { o.DELETE_FLAG = "1"; });
        }
        /// <summary>
        ///  删除 单位部门主表对象(设置为删除（“1”），非物理删除)
        /// </summary>
        /// <param name="company_id"></param>
        public int RemoveCOMPANY(int company_id)
        {
            Expression exp = null;
            exp = COMPANY.company_id == company_id;
            return exp.Edit<COMPANY>(o => { o.DELETE_FLAG = "1"; });
        }
        #endregion

    }
}
