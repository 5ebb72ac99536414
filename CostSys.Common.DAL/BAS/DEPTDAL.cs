/*
 * Manages department rows using a soft-delete rule. New departments get DELETE_FLAG "0" and
 * removal sets it to "1". The reads over DEPT filter on "0", so removed departments drop out of
 * lists and lookups. Reads and edits go through Smark.Data Expressions on DEPT, and ids come from
 * an Oracle sequence. A separate group of methods runs raw SQL against bas_ncdept_info and returns
 * DataTables instead of entities. Each instance calls CommonDAL.InitConnection when constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;

namespace CostSys.Common.DAL.BAS
{
    /// <summary>
    /// 部门
    /// </summary>
    public class DEPTDAL
    {
        public DEPTDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 获得部门的序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call consumes one value of the department sequence.
            string sql = "select S_BAS_DEPT.NEXTVAL from dual";
            CommonDAL dal = new CommonDAL();
            // The decimal goes to int through its string form, and any failure is not caught here.
            return int.Parse(dal.QueryResult<decimal>(sql).ToString());
        }
        /// <summary>
        /// 获取部门
        /// </summary>
        /// <returns></returns>
        public IList<DEPT> GetAllDEPTList()
        {
            // Only rows that are not soft-deleted are listed.
            Expression exp = DEPT.delete_flag == "0";
            return exp.List<DEPT>();
        }
        /// <summary>
        /// 根据ID获取部门
        /// </summary>
        /// <param name="dept_id"></param>
        /// <returns></returns>
        public DEPT GetDEPTByID(int dept_id)
        {
            // A soft-deleted department is not found here even when its id matches.
            Expression exp = DEPT.dept_id == dept_id & DEPT.delete_flag == "0";
            return exp.ListFirst<DEPT>();
        }
        /// <summary>
        ///修改部门
        /// </summary>
        /// <param name="dept"></param>
        /// <returns></returns>
        public int UpdateDEPT(DEPT dept)
        {
            // The match is on dept_id alone, without the delete flag, so a soft-deleted department
            // can still be edited. DELETE_FLAG is not among the copied fields, so an update never
            // restores a removed department.
            Expression exp = DEPT.dept_id == dept.DEPT_ID;
            return exp.Edit<DEPT>(o =>
            {
                o.DEPT_NAME = dept.DEPT_NAME;
                o.COMPANY_ID = dept.COMPANY_ID;
                o.OPER_ID = dept.OPER_ID;
                o.OPER_TIME = dept.OPER_TIME;
            });
        }
        /// <summary>
        /// 新增部门
        /// </summary>
        /// <param name="dept"></param>
        /// <returns></returns>
        public int CreateDEPT(DEPT dept)
        {
            // The not-deleted flag is forced before saving, so the new row shows up in
            // GetAllDEPTList and GetDEPTByID.
            dept.DELETE_FLAG = "0";
            return DBContext.Save(dept);
        }
        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="dept_idList"></param>
        /// <returns></returns>
        public int RemoveDEPT(List<string> dept_idList)
        {
            // The id list is passed as an array, so one Edit marks every listed department at
            // once.
            Expression exp = DEPT.dept_id == dept_idList.ToArray();
            return exp.Edit<DEPT>(o =>
            {
                // The row stays in the table; only the flag changes, which hides it from the DEPT
                // reads above.
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="dept_id"></param>
        /// <returns></returns>
        public int RemoveDEPT(int dept_id)
        {
            Expression exp = DEPT.dept_id == dept_id;
            return exp.Edit<DEPT>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 获取NC所有部门数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetNCDEPTList(string name)
        {
            // The 1=1 lets the optional name condition be appended with "and" whether or not it is
            // added.
            string sql = "select * from bas_ncdept_info where 1=1 ";

            if (!string.IsNullOrEmpty(name))
            {
                // The name is wrapped in % on both sides, so any deptname containing it matches.
                // An empty or null name returns every row. Only quotes are escaped, so a % or _
                // typed in the name still acts as a wildcard.
                sql += string.Format(" and deptname like '%{0}%'", EscapeSql(name));
            }
            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 获取NC部门数据By编码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetNCDEPTByCode(string code)
        {
            // Only the code column is compared, so more than one row can come back.
            string sql = string.Format("select * from bas_ncdept_info where code = '{0}'", EscapeSql(code));
            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }

        public DataTable GetNCDEPTByC_Code(string company_code,string dept_code)
        {
            // company_code is compared with the code column and dept_code with the deptcode
            // column.
            string sql = string.Format("select * from bas_ncdept_info where code = '{0}' and deptcode = '{1}'", EscapeSql(company_code), EscapeSql(dept_code));
            CommonDAL dal = new CommonDAL();
            return dal.GetDataSet(sql).Tables[0];
        }
    }
}
