/*
 * Reads and updates users, their menu rights and role types, and the bank, supplier, project and
 * approval-flag data stored with them. Queries are built as text with the parameters formatted in
 * and run through CommonDAL, which returns the first DataTable; single-entity lookups and edits of
 * USER and PROINFO go through Smark.Data expressions instead. Text values are passed through
 * EscapeSql before being placed inside quoted literals, while integer parameters and table or
 * column names are inserted as they are. Users, role types and PROINFO rows are deleted softly by
 * flag, so most reads filter on delete_flag or usable_flag. UpdateRoleTypeLst is the only method
 * that groups several statements in one transaction.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.BAS {
    /// <summary>
    /// Keeps no fields, so every method is independent and each query builds a fresh CommonDAL.
    /// </summary>
    public class USERDAL {
        public USERDAL()
            : base() {
            // Runs on every construction, so the shared connection is set up before any method of
            // an instance runs.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and string.Format then writes it as empty text, giving
        /// ''.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        public int GetSequence() {
            string strSql = "select S_BAS_USER.NEXTVAL from dual";
            // The sequence value arrives as a decimal and goes through its text form, e.g. 42
            // becomes "42" and then 42. A value above Int32.MaxValue makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());
        }

        public IList<USER> GetAllUSERList() {
            // Returns only rows not soft-deleted; RemoveUSER sets the flag to "1".
            Expression ex = USER.delete_flag == "0";
            return ex.List<USER>();
        }

        public USER GetUSERByUserName(string user_name) {
            Expression ex = (USER.user_name == user_name) & (USER.delete_flag == "0");
            // Returns the first match, so if two live rows share a user_name only one comes back.
            return ex.ListFirst<USER>();
        }

        public USER GetUSERByID(int user_id) {
            // Has no delete_flag filter, so a soft-deleted user is still found by id.
            Expression ex = USER.user_id == user_id;
            return ex.ListFirst<USER>();
        }

        public DataTable GetUSERByUID(int user_id) {
            // Accepts delete_flag '0' or '2', and a scalar subquery adds the operator's login_name
            // as oper_name. That subquery yields null when oper_id matches no user.
            string strSql = string.Format(@"
                                           select t1.*,
                                           (select t.login_name from bas_user t where t.user_id = t1.oper_id) oper_name
                                      from bas_user t1
                                     where (t1.delete_flag = '0' or t1.delete_flag = '2')
                                       and t1.user_id = {0}
                                    ", user_id);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 获取银行账户
        /// </summary>
        /// <returns></returns>
        public DataTable GetBankInfo() {
            string sql = "select * from bas_bank_info";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetBankInfoByOBJID(int obj_id) {
            // Matches the bank rows whose unitcode equals the prj_sob of the given cost object, so
            // it returns nothing for an unknown obj_id.
            string sql = string.Format(@"select a.* From bas_bank_info a,cost_obj b where a.unitcode = b.prj_sob and b.obj_id = {0}", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        public DataTable GetBankInfoByCID(string company_name) {
            string sql = string.Format(@"select a.* From bas_bank_info a where a.unitName = '{0}'", EscapeSql(company_name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 获取供应商银行账号信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSupplyBankInfo(string supply_id) {
            // Joins supplier to bank rows through supply_sap_id = supply_code, renaming the
            // columns to ACCOUNT and BANKDOCNAME for callers.
            string sql = "select b.banknum ACCOUNT, b.bankname BANKDOCNAME,b.accname from bas_supply  a, bas_supplybankinfo b where a.supply_sap_id=b.supply_code and a.supply_id = '" + EscapeSql(supply_id) + "'";

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetSupplyBankInfoByNUM(string bankNum,string supplyID) {
            // Returns a row only when the account number belongs to that supplier, which makes it
            // usable as a check of the pair.
            string sql = string.Format(@"select t.* from BAS_supplybankinfo t,bas_supply t1 where t.supply_code = t1.supply_sap_id and t.banknum ='{0}' and t1.supply_id = '{1}'",EscapeSql(bankNum),EscapeSql(supplyID));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetProInfo(string obj_id) {
            // The first half returns the live rows linked to the object, and the second adds the
            // rows whose pk_defdoc is one of their pid values, i.e. their parents. A parent chain
            // is present to one level, UNION drops duplicates, and name is shown as "code name".
            string sql = string.Format(@"select code, code||' ' ||name name, pk_defdoc pk_id, pid 
                                            from BAS_proinfo a, cost_obj b 
                                            where a.obj_display_id = b.obj_display_id 
                                              and b.obj_id = '{0}'  and a.delete_flag = 0
                                            union 
                                            select code, code||' ' ||name name, pk_defdoc pk_id, pid
                                            from bas_proinfo
                                            where pk_defdoc in (select pid 
                                            from BAS_proinfo a, cost_obj b 
                                            where a.obj_display_id = b.obj_display_id 
                                              and b.obj_id = '{0}'  and a.delete_flag = 0)
                                            order by code", EscapeSql(obj_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetProInfo(string obj_id, string name) {
            string sql = string.Format(@"select * from v_hs_name where OBJ_ID='{0}' and name = '{1}'", EscapeSql(obj_id), EscapeSql(name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable getProInfo_NC(string obj_name) {
            // The 1=1 base lets the optional filter be appended with a leading "and". A null or
            // empty obj_name returns all rows.
            string strSql = string.Format(@"select CODE,NAME,PK_DEFDOC PK_ID,PID From bas_nck2_proinfo where 1=1");
            if (!string.IsNullOrEmpty(obj_name)) {
                // The value sits between % wildcards, so any row whose name contains it matches.
                strSql += string.Format(@" and name like '%{0}%'", EscapeSql(obj_name));
            }
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetInputInfo(string obj_id) {
            // Links rows to the object through the shared prj_sob and drops names containing the
            // quoted text in the NOT LIKE pattern.
            string sql = string.Format(@"select code, code||' '||name name, pk_inoutbusiclass pk_id, pk_parent pid 
                                            from bas_inputinfo a, cost_obj b
                                            where a.prj_sob = b.prj_sob and a.name not like '%停用%'
                                             and b.obj_id = '{0}' order by code",EscapeSql(obj_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetInputInfoByCode(string obj_id, string code) {
            // Same filter as GetInputInfo, narrowed to one code, so at most the rows for that code
            // come back.
            string sql = string.Format(@"select code, code||' '||name name, pk_inoutbusiclass pk_id, pk_parent pid 
                                            from bas_inputinfo a, cost_obj b
                                            where a.prj_sob = b.prj_sob and a.name not like '%停用%'
                                             and b.obj_id ='{0}' and code='{1}' order by code",EscapeSql(obj_id),EscapeSql(code));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetNCDeptInfo(string code,string name) {
            string sql = string.Format("select * From BAS_NCDEPT_INFO where deptcode = '{0}' and DEPTNAME = '{1}'",EscapeSql(code),EscapeSql(name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetRoleType() {
            // Merges both type tables into one list. type_no is prefixed by its role type, e.g.
            // type 3 becomes "HT-3" or "WHT-3", and par_id '1' or '2' marks the group each row
            // sits under.
            string sql = string.Format(@"select 'HT' role_type, 'HT-'||type_no type_no, type_no||'|'||type_name type_name, '1' par_id from bas_control_type a
                                            where usable_flag = '1'
                                            union
                                            select 'WHT' role_type, 'WHT-'||type_no type_no, type_no||'|'||type_name type_name, '2' par_id from bas_no_contract_type a
                                            where usable_flag = '1'");
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetUserRoleType(string user_id) {
            // Both type tables are outer-joined, and decode takes the name from the table that
            // matches role_type, so 'HT' reads the control type and anything else reads the other
            // table. The resulting type_no has the same "ROLE-FLAG" form as GetRoleType.
            string sql = string.Format(@"select role_type, role_type||'-'||type_flag type_no, decode(role_type, 'HT', type_flag||'|'||b1.type_name, type_flag||'|'||b2.type_name) type_name,
                                            decode(role_type, 'HT','1','2') par_id 
                                            from bas_role_type a, bas_control_type b1, bas_no_contract_type b2 
                                            where a.type_flag = b1.type_no(+)
                                              and a.type_flag = b2.type_no(+)
                                              and a.user_id = '{0}'
                                              and a.usable_flag = '1'
                                            order by par_id, type_no", EscapeSql(user_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetRoleTypeUserLst(string type_no) {
            // type_no is matched against role_type||'-'||type_flag, so the caller passes the
            // combined form, e.g. "HT-3". Outer joins keep users without a company or department
            // row, and users with isleave 1 are left out.
            string sql = string.Format(@"select a.role_id, a.role_type, a.user_id, a.type_flag, b.user_name ,b.login_name, b.company_id, c.company_name, b.dept_id, d.company_name dept_name
                                            from bas_role_type a, bas_user b , bas_company c, bas_company d
                                            where a.user_id = b.user_id and b.company_id = c.company_id(+) and b.dept_id = d.company_id(+) and a.role_type||'-'||a.type_flag= '{0}' and a.usable_flag = '1' and b.isleave <> 1
                                            order by a.role_id", EscapeSql(type_no));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetRoleTypByRUID(string type_flag, string role_type, string user_id) {
            // Has no usable_flag filter, so it also finds disabled rows. That is the case
            // UpdateRoleType re-enables instead of inserting anew.
            string sql = string.Format(@"select * from bas_role_type where type_flag = '{0}' and role_type = '{1}' and user_id='{2}'", EscapeSql(type_flag), EscapeSql(role_type), EscapeSql(user_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public void InsertRoleType(string type_flag, string role_type, string user_id) {
            string strSql = "select S_BAS_ROLETYPE.NEXTVAL from dual";
            // The new id is taken from the sequence before the insert. A failure after this step
            // leaves that sequence value unused.
            int role_id = int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());

            strSql = string.Format(@"insert into bas_role_type (role_id, role_type, type_flag, user_id, usable_flag)
                                            values({0},'{1}','{2}','{3}','1')", role_id, EscapeSql(role_type), EscapeSql(type_flag), EscapeSql(user_id));
            // The affected-row count is not returned, so callers cannot see whether the insert
            // happened.
            int i = new CommonDAL().ExeSQLOperate(strSql);
        }

        public void UpdateRoleType(string type_flag, string role_type, string user_id) {
            // Re-enables every matching row, which may be more than one if the same triple was
            // inserted twice.
            string strSql = string.Format(@"update bas_role_type set usable_flag = '1' where type_flag = '{0}' and role_type = '{1}' and user_id='{2}'", EscapeSql(type_flag), EscapeSql(role_type), EscapeSql(user_id));
            int i = new CommonDAL().ExeSQLOperate(strSql);
        }

        public void DeleteRoleType(string role_id) {
            // Soft delete: the row stays and only usable_flag changes, so GetUserRoleType and
            // GetRoleTypeUserLst stop listing it.
            string strSql = "update bas_role_type set usable_flag = '0' where role_id = '" + EscapeSql(role_id) + "'";
            int i = new CommonDAL().ExeSQLOperate(strSql);
        }

        public int GetCountByDeptID(int dept_id) {
            Expression ex = (USER.dept_id == dept_id) & (USER.delete_flag == "0");
            // Loads all live users of the department and counts them in memory. The result is 0
            // when there are none.
            return ex.List<USER>().Count;
        }

        public USER GetUSERByID(string username, string password) {
            // Matches the stored password value exactly and has no delete_flag filter, so
            // soft-deleted users also match.
            Expression ex = (USER.user_name == username) & (USER.password == password);
            return ex.ListFirst<USER>();
        }

        public USER GetUSERByID(string userNo) {
            // Looks up by user_no, not by user_id, despite sharing the overload name.
            Expression ex = USER.user_no == userNo;
            return ex.ListFirst<USER>();
        }

        public Int32 UpdateUSER(USER user) {
            Expression ex = (USER.user_id == user.USER_ID);
            // Copies only the listed fields onto the stored row, so DELETE_FLAG stays as it is.
            // Every other field not listed here is left unchanged.
            return ex.Edit<USER>(o => {
                o.USER_NAME = user.USER_NAME;
                o.COMPANY_ID = user.COMPANY_ID;
                o.DEPT_ID = user.DEPT_ID;
                o.OPER_ID = user.OPER_ID;
                o.OPER_TIME = user.OPER_TIME;
                o.PASSWORD = user.PASSWORD;
                o.LOGIN_NAME = user.LOGIN_NAME;
                o.USER_NO = user.USER_NO;
                o.ISLEAVE = user.ISLEAVE;
            });
        }

        public Int32 CreateUSER(USER user) {
            // New users always start live and not on leave, whatever values the caller set.
            user.DELETE_FLAG = "0";
            user.ISLEAVE = "0";
            return Smark.Data.DBContext.Save(user);
        }

        public Int32 CreateHSDX(PROINFO pro) {
            pro.DELETE_FLAG = "0";
            return Smark.Data.DBContext.Save(pro);
        }

        public Int32 RemoveUSER(List<string> user_idList) {
            // The whole list is turned into an array and used as one condition, so all listed ids
            // are soft-deleted in a single Edit.
            Expression ex = USER.user_id == user_idList.ToArray();
            return ex.Edit<USER>(o => { o.DELETE_FLAG = "1"; });
        }

        public Int32 RemoveUSER(Int32 user_id) {
            Expression ex = USER.user_id == user_id;
            return ex.Edit<USER>(o => { o.DELETE_FLAG = "1"; });
        }

        public Int32 RemoveHSDX(List<string> codeList) {
            // Soft-deletes PROINFO rows by code, the counterpart of CreateHSDX.
            Expression ex = PROINFO.code == codeList.ToArray();
            return ex.Edit<PROINFO>(o => { o.DELETE_FLAG = "1"; });
        }

        public DataTable GetUserDefaultPage(Int32 userid) {
            string strSql = string.Format(@"select page_type from bas_user_frontPage where user_id={0}",userid);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetUserLoginMenu(string username, string password) {
            // Merges rights across all of the user's live roles for one menu. nvl turns null into
            // '0', sum adds the flags, and decode maps a total of 0 to '0' and anything else to
            // '1'. Two roles with new flags '0' and '1' sum to 1, giving '1'. The (+) outer join
            // keeps granted menu ids even without a bas_menu row, with null names.
            string strSql = string.Format(@"select distinct t3.menu_id,
       t4.menu_name,
       t4.menu_par_id,
       t4.menu_img_index,
       decode(sum(nvl(t3.menu_new_flag,'0')), '0' ,'0', '1') menu_new_flag,
       decode(sum(nvl(t3.menu_modify_flag,'0')), '0' ,'0', '1') menu_modify_flag,
       decode(sum(nvl(t3.menu_delete_flag,'0')), '0' ,'0', '1') menu_delete_flag,
       decode(sum(nvl(t3.menu_query_flag,'0')), '0' ,'0', '1') menu_query_flag,
       t4.module_type,t4.menu_type
  from bas_user t1, bas_role_user t2, bas_role_detail t3, bas_menu   t4
 where t1.user_id = t2.user_id
   and t2.role_id = t3.role_id
   and t3.menu_id = t4.menu_id(+)
   and (t3.menu_new_flag<>'0' or t3.menu_modify_flag<>'0' or t3.menu_delete_flag<>'0' or t3.menu_query_flag<>'0')
    and t1.delete_flag='0'
   and t2.delete_flag='0'
   and t3.delete_flag='0'
   and t1.user_name='{0}'
   and t1.password = '{1}'
group by t3.menu_id,
       t4.menu_name,
       t4.menu_par_id,
       t4.menu_img_index,
       t4.module_type,
       t4.menu_type
order by t3.menu_id asc", EscapeSql(username), EscapeSql(password));
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetUserMenu(Int32 userid) {
            // Same rights merge as GetUserLoginMenu, but keyed by user_id and with web_menu added.
            // Here bas_menu is an inner join, so granted ids with no menu row are dropped.
            string strSql = string.Format(@"select distinct t3.menu_id,
       t4.menu_name,
       t4.menu_par_id,
       t4.menu_img_index,
       t4.web_menu,
       decode(sum(nvl(t3.menu_new_flag,'0')), '0' ,'0', '1') menu_new_flag,
       decode(sum(nvl(t3.menu_modify_flag,'0')), '0' ,'0', '1') menu_modify_flag,
       decode(sum(nvl(t3.menu_delete_flag,'0')), '0' ,'0', '1') menu_delete_flag,
       decode(sum(nvl(t3.menu_query_flag,'0')), '0' ,'0', '1') menu_query_flag,
       t4.module_type,t4.menu_type
  from bas_user t1, bas_role_user t2, bas_role_detail t3, bas_menu   t4
 where t1.user_id = t2.user_id
   and t2.role_id = t3.role_id
   and t3.menu_id = t4.menu_id
   and (t3.menu_new_flag<>'0' or t3.menu_modify_flag<>'0' or t3.menu_delete_flag<>'0' or t3.menu_query_flag<>'0')
    and t1.delete_flag='0'
   and t2.delete_flag='0'
   and t3.delete_flag='0'
   and t1.user_id='{0}'
group by t3.menu_id,
       t4.menu_name,
       t4.menu_par_id,
       t4.menu_img_index,
       t4.module_type,
       t4.menu_type,
       t4.web_menu
order by t3.menu_id asc",userid);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetUserCompany(string username) {
            // Has no delete_flag filter on the user, so a soft-deleted user's company is still
            // returned.
            string strSql = string.Format(@"
       select t2.*
  from bas_user t1, bas_company t2
 where t1.company_id = t2.company_id
   and t1.user_name ='{0}'",EscapeSql(username));
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetUserDept(Int32 userid) {
            string strSql = string.Format(@"select t2.* from bas_user t1, bas_company t2 where t1.dept_id = t2.company_id and t1.user_id = {0}", userid);
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        public DataTable GetUserByCID(Int32 company_id,Int32 dept_id) {
            // Lists live users who are not on leave, joined to one bas_company row whose role
            // depends on dept_id.
            string strSql = string.Format(@"
       select a.user_id, a.user_name, a.company_id, b.company_name, a.dept_id,a.isleave,
a.oper_id, a.oper_time, a.password, a.login_name,b.dept_flag
from bas_user a, bas_company b
where a.delete_flag = 0 and a.isleave <> 1 ");
            if (dept_id == 0) {
                // With dept_id 0 the join is on the user's company and only rows with dept_flag 0
                // qualify. For company_id 5, dept_id 0 the result is the users of company 5 with
                // that company row.
                strSql += "and (b.company_id = a.company_id   and b.dept_flag = 0) ";
            }
            if (company_id != 0) {
                strSql += string.Format(@"and a.company_id='{0}' ", company_id);
            }
            if (dept_id != 0) {
                // With dept_id non-zero the join moves to the user's department row, with
                // dept_flag 1. The two branches are exclusive, so exactly one join condition is
                // always present.
                strSql += string.Format(@"and  (b.company_id = a.dept_id   and b.dept_flag = 1) and a.dept_id='{0}'", dept_id);
            }
            return new CommonDAL().GetDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 用于授权页面
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserCompany() {
            // Builds one tree source from two tables. Companies get type '0' and their id as text,
            // and users get type '1' with an id of "user_id|user_name" placed under dept_id. The
            // order lists companies before users.
            string sql = string.Format(@"
       select to_char(a.company_id) as obj_id,
       a.company_display_id || a.company_name as obj_name,
       a.parent_id as obj_par_id,
       '0' as obj_type
  from bas_company a
 where delete_flag = '0'
union
select b.user_id||'|'||b.user_name as obj_id,
       b.login_name as obj_name,
       b.dept_id as obj_par_id,
       '1' as obj_type
  from bas_user b
 where delete_flag = '0' and b.isleave = 0
 order by obj_type, obj_name");
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 经营指标——获取成本项目
        /// </summary>
        /// <returns></returns>
        public DataTable GetCOSTINFO() {
            string sql = "select cost_code, cost_name from bas_cost";

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public int UpdateK2_FlagByID(string tablename, string keyname, string keyvalue) {
            // tablename and keyname are inserted as they are and so must be valid identifiers, and
            // only keyvalue is escaped. It moves live rows from k2_flag '0' to '2' and stamps
            // k2_time with the database time as 14 digits. Rows already '1' or '2' are left alone.
            string sql = string.Format(@"update " + tablename + " set k2_flag='2', k2_time= to_char(sysdate,'yyyyMMddHH24miss') where " + keyname + "='{0}' and delete_flag = '0' and k2_flag='0'", EscapeSql(keyvalue));

            return new CommonDAL().ExeSQLOperate(sql);
        }

        public int UpdateK2_FlagHYGHByID(string tablename, string keyname, string keyvalue) {
            // Same transition as UpdateK2_FlagByID, but rows are chosen through pro_contract_plan.
            // keyname is a column of that plan table, and the target rows are matched by pcp_id.
            string sql = string.Format(@"update " + tablename + " set k2_flag='2', k2_time= to_char(sysdate,'yyyyMMddHH24miss') where pcp_id in (select pcp_id From pro_contract_plan where " + keyname + "='{0}' and delete_flag = '0') and delete_flag = '0' and k2_flag='0'", EscapeSql(keyvalue));

            return new CommonDAL().ExeSQLOperate(sql);
        }

        public int UpdateK2_FlagHYGH_CancelByID(string tablename, string keyname, string keyvalue) {
            // Reverses the '2' state back to '0' and clears k2_time. It does not check delete_flag
            // and does not touch rows in state '1'.
            string sql = string.Format(@"update " + tablename + " set k2_flag='0', k2_time= '' where " + keyname + " = '{0}' and k2_flag = '2'", EscapeSql(keyvalue));

            return new CommonDAL().ExeSQLOperate(sql);
        }

        public int GetK2_FlagByID(string tablename, string keyname, string keyvalue) {
            // Counts live rows already in state '1' or '2', so a result above 0 means the record
            // is already in the flow. The count row always exists, so Rows[0] is present.
            string sql = string.Format(@"select count(*) from " + tablename + " where " + keyname + "='{0}' and delete_flag = '0' and (k2_flag='1' or k2_flag='2')", EscapeSql(keyvalue));

            return int.Parse(new CommonDAL().GetDataSet(sql).Tables[0].Rows[0][0].ToString());
        }

        public int GetK2_FlagHYGHByID(string tablename, string keyname, string keyvalue) {
            // Same count as GetK2_FlagByID, with rows reached through pro_contract_plan by pcp_id.
            string sql = string.Format(@"select count(*) from " + tablename + " where  pcp_id in (select pcp_id From pro_contract_plan where " + keyname + "='{0}' and delete_flag = '0') and delete_flag = '0' and (k2_flag='1' or k2_flag='2')", EscapeSql(keyvalue));

            return int.Parse(new CommonDAL().GetDataSet(sql).Tables[0].Rows[0][0].ToString());
        }

        public int GetK2_FlagHYGH_CancelByID(string tablename, string keyname, string keyvalue) {
            // Runs the same query as GetK2_FlagHYGHByID, so both return the same count for the
            // same inputs.
            string sql = string.Format(@"select count(*) from " + tablename + " where  pcp_id in (select pcp_id From pro_contract_plan where " + keyname + "='{0}' and delete_flag = '0') and delete_flag = '0' and (k2_flag='1' or k2_flag='2')", EscapeSql(keyvalue));

            return int.Parse(new CommonDAL().GetDataSet(sql).Tables[0].Rows[0][0].ToString());
        }

        public DataTable GetOPER_IDByID(string tablename, string keyname, string keyvalue) {
            // Resolves the record's operator user_no and the top-level company (dept_flag '0') of
            // its cost object. It returns no row if any join misses.
            string sql = string.Format(@"select b.user_no oper_id, c.company_display_id company_id, c.company_id cid  from " + tablename + " a, bas_user b, bas_company c, cost_obj d where a.obj_id = d.obj_id and a.oper_id = b.user_id and d.company_id = c.company_id and c.dept_flag = '0' and a." + keyname + "='{0}' and a.delete_flag = '0'", EscapeSql(keyvalue));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetOPER_IDByID2(string tablename, string keyname, string keyvalue) {
            // Takes the company from the record's own company_id column instead of going through
            // cost_obj.
            string sql = string.Format(@"select b.user_no oper_id, c.company_display_id company_id  from " + tablename + " a, bas_user b, bas_company c where a.oper_id = b.user_id and a.company_id = c.company_id and c.dept_flag = '0' and a." + keyname + "='{0}' and a.delete_flag = '0'", EscapeSql(keyvalue));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetOPER_IDByID3(string tablename, string keyname, string keyvalue) {
            // Reaches the cost object through pro_contract_plan, for tables keyed by pcp_id.
            string sql = string.Format(@"select b.user_no oper_id, c.company_display_id company_id, c.company_id cid  from " + tablename + " a, bas_user b, bas_company c, cost_obj d,pro_contract_plan e where a.pcp_id = e.pcp_id and e.obj_id = d.obj_id and a.oper_id = b.user_id and d.company_id = c.company_id and c.dept_flag = '0' and a." + keyname + "='{0}' and a.delete_flag = '0'", EscapeSql(keyvalue));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetOPER_IDByHOUSESID(string tablename, string keyname, string keyvalue) {
            // Here keyname is not used. The houses row is matched by houses_id, and the operator
            // comes from the joined table e.
            string sql = string.Format(@"select b.user_no oper_id, c.company_display_id company_id, c.company_id cid  
from bas_houses a, bas_user b, bas_company c, cost_obj d ," + tablename + @" e where  a.houses_id = e.houses_id and a.obj_id = d.obj_id and e.oper_id = b.user_id and d.company_id = c.company_id and c.dept_flag = '0' and a.houses_id='{0}' and a.delete_flag = '0'", EscapeSql(keyvalue));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        public int UpdateRoleTypeLst(List<ROLETYPEEntity2> lst) {
            OracleOperator m_Operator = new OracleOperator();
            string errorMsg = "";
            int result = 1;
            try {
                m_Operator.BeginTransaction();
                // Disables all of the user's role types first, so the list fully replaces them.
                // lst[0] throws on an empty list, and the catch turns that into -1. This user id
                // is formatted unquoted.
                string strSql = string.Format(@"update bas_role_type set usable_flag= 0 where user_id = {0}", lst[0].USER_ID);
                OracleOperator.ExecuteNonQuery(m_Operator, strSql, ref errorMsg);
                if (!string.IsNullOrEmpty(errorMsg)) {
                    return -1;
                }
                foreach (ROLETYPEEntity2 roletype in lst) {
                    strSql = "select S_BAS_ROLETYPE.NEXTVAL from dual";
                    // Each id is fetched through a new CommonDAL and not through m_Operator, so
                    // the sequence is advanced even when the transaction later rolls back.
                    int role_id = int.Parse(new CommonDAL().QueryResult<decimal>(strSql).ToString());

                    strSql = string.Format(@"insert into bas_role_type (role_id, role_type, type_flag, user_id, usable_flag)
                                            values({0},'{1}','{2}','{3}','1')", role_id, EscapeSql(roletype.ROLE_TYPE), EscapeSql(roletype.TYPE_FLAG), roletype.USER_ID);
                    OracleOperator.ExecuteNonQuery(m_Operator, strSql, ref errorMsg);
                    // ExecuteNonQuery reports failure through errorMsg instead of throwing.
                    // Returning here leaves errorMsg set, so the finally block rolls back.
                    if (!string.IsNullOrEmpty(errorMsg)) {
                        return -1;
                    }
                }
                return result;
            } catch (Exception ex) {
                errorMsg = ex.Message;
                return -1;
            } finally {
                // Runs after every return path: commit only if no error text was recorded,
                // otherwise roll back, then always close the connection.
                if (string.IsNullOrEmpty(errorMsg))
                    m_Operator.CommitTransaction();
                else
                    m_Operator.RollbackTransaction();
                m_Operator.CloseConn();
            }
        }

    }
}
