/*
 * Builds Oracle SQL text for contract searches and runs it through CommonDAL.GetDataSet, returning
 * the first table of the result or a count read from it. Every method starts from a base join on
 * contract_info and then adds one filter clause for each argument that is not empty. Argument
 * values are placed straight into the SQL text, and only the two contract dates pass through
 * EscapeSql first. The list, count and paged methods take the same filter arguments, and the count
 * and paged methods apply identical filters. GetAllINFOListByID3 is limited to one cost object and
 * adds summed amounts from related flow tables.
 */
using CostSys.Business.Entities;
using CostSys.DataAccess.Entities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Smark.Data;
using System.Security.Cryptography;
using CostSys.Common.Utility;
namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {


        /// <summary>
        /// 合同列表类显示UNIT
        /// </summary>
        public DataTable GetAllINFOListByPARTNERA_UNIT(string partnera_unit,
                                                     string contract_name,
                                                     string contract_display_id,
                                                     string contract_type,
                                                     string contract_sub_type,
                                                     string contract_nature,
                                                     string ismain,
                                                     string main_contract_id,
                                                     string contract_date_start,
                                                     string contract_date_end,
                                                     string wf_state,
                                                     string user_id,
            //0代表技术服务合同0代表无需合同 1代表+weituo服务合同1代表无需合同
                                                     string contract_flag,
                                                     string k2_flag,string qk_flag,
                                                     string partnerB,
                                                     string operName,
                                                     string js_flag)
        {

            // The whole query is built as text and sent in a single call, so the WHERE clauses
            // below only add conditions and never rewrite earlier ones.
            StringBuilder sbSql = new StringBuilder();

            // The (+) marks are Oracle outer joins, so a contract whose type or sub type has no
            // match still comes back with a null name and is not dropped. Type names come from b/c
            // when NO_CONTRACT_FLAG is '0' and from b1/c1 otherwise. The usable_flag(+) conditions
            // are part of the outer join, so an unusable b or c row blanks the name and keeps the
            // contract. There is no ORDER BY, so rownum simply numbers the rows in the order they
            // are retrieved.
            sbSql.AppendFormat(@"select rownum, a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.NO_CONTRACT_FLAG,'0',a.contract_type || '|' || b.type_name,a.contract_type || '|' || b1.type_name)  type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name,a.contract_sub_type || '|' || c1.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag,a.ispurchase
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.NO_CONTRACT_FLAG = {0}
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and partnerA_UNIT like '%{1}%'
                                            ", contract_flag, partnera_unit);
            // contract_flag must not be null here, because Equals on null throws before any query
            // runs. Any value other than "0" counts as the second kind and uses the 'WHT' role
            // rows.
            if (contract_flag.Equals("0"))
            {
                // Only contract types listed for this user in bas_role_type under role 'HT' with
                // usable_flag '1' are kept, so a user with no such rows gets an empty list.
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }
            else
            {
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }

            // Each optional filter that follows is skipped when its argument is null or empty, so
            // passing nothing for all of them leaves only the base, role and partner A conditions.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sbSql.AppendFormat(" and a.contract_display_id like '%{0}%'", contract_display_id);
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sbSql.AppendFormat(" and a.contract_name like '%{0}%'", contract_name);
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sbSql.AppendFormat(" and a.contract_type='{0}'", contract_type);
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sbSql.AppendFormat(" and a.contract_sub_type='{0}'", contract_sub_type);
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sbSql.AppendFormat(" and a.contract_nature='{0}'", contract_nature);
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sbSql.AppendFormat(" and a.ismain='{0}'", ismain);
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // The main_contract_id argument is matched against main_contract_display_id with a
                // substring LIKE, not against the main_contract_id column.
                sbSql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", main_contract_id);
            }
            // The dates are compared as quoted literals with >= and <=, so both bounds are
            // inclusive.
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sbSql.AppendFormat(" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sbSql.AppendFormat(" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }
            // nvl maps a null js_flag to '0', so asking for "0" also returns rows whose js_flag
            // was never set.
            if (!string.IsNullOrEmpty(js_flag))
            {
                //0 未结算  1 已结算

                sbSql.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ",js_flag);
            }

            // Only the exact values "0" and "1" add a workflow condition; any other wf_state,
            // including empty, adds none. For "0" a row matches if gh_flag is '0' and the user is
            // the operator, or if gh_flag is '1' and the user is the cost object's cost_manage.
            // This list uses gh_flag, while the count and paged methods use k2_flag for the same
            // argument.
            if (wf_state == "0")
            {
                sbSql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }
            // For "1" the gh_flag window moves up one step, to operator at '1' or cost manager at
            // '2'. user_id is placed unquoted, so it is compared as a number here.
            if (wf_state == "1")
            {
                sbSql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);
            }
            // k2_flag is inserted without quotes, so the caller's text becomes a bare SQL value.
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sbSql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }
            // Only whether qk_flag is present matters, never its value. The condition that is
            // added depends on contract_flag.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // With contract_flag "0", nature '3' is excluded, and a row must either be a
                    // top-level contract (main_contract_id '0') or a sub-contract whose
                    // EXECUTE_FLAG, with null taken as '0', equals '1'.
                    sbSql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                   
                }
                else
                {
                    // For the other kind, a contract is dropped if it has any undeleted
                    // contract_requestpay row whose k2_flag, with null taken as '0', is not '3'. A
                    // contract with no request-pay rows at all is kept.
                    sbSql.Append("  and not exists(select 1 from contract_requestpay where contract_id = a.contract_id and nvl(k2_flag,'0') <> '3' and delete_flag = '0')");
                }
                
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                sbSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", partnerB);
            }
            if (!string.IsNullOrEmpty(operName))
            {
                sbSql.AppendFormat(" and d.login_name like '%{0}%' ", operName);
            }


            // GetDataSet runs the text as built, and Tables[0] assumes at least one table comes
            // back.
            CommonDAL dal = new CommonDAL();
            DataTable dt = dal.GetDataSet(sbSql.ToString()).Tables[0];
            return dt;
        }


        /// <summary>
        /// Returns the row count for the same filters as GetAllINFOListByPARTNERA_UNIT_FY, so a
        /// caller can work out the number of pages. Its wf_state conditions use k2_flag and so
        /// differ from those in GetAllINFOListByPARTNERA_UNIT.
        /// </summary>
        public int GetAllINFOListByPARTNERA_UNIT_COUNT(string partnera_unit,
                                                     string contract_name,
                                                     string contract_display_id,
                                                     string contract_type,
                                                     string contract_sub_type,
                                                     string contract_nature,
                                                     string ismain,
                                                     string main_contract_id,
                                                     string contract_date_start,
                                                     string contract_date_end,
                                                     string wf_state,
                                                     string user_id,
            //0代表技术服务合同0代表无需合同 1代表+weituo服务合同1代表无需合同
                                                     string contract_flag,
                                                     string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {

            StringBuilder sbSql = new StringBuilder();

            // Both the joins and the base conditions are the same as in the list methods, so the
            // count measures the same row set before paging. A partnera_unit that is null or empty
            // becomes LIKE '%%', which still leaves out rows whose partnerA_UNIT is null.
            sbSql.AppendFormat(@"select count(*)
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.NO_CONTRACT_FLAG = {0}
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and partnerA_UNIT like '%{1}%'
                                            ", contract_flag, partnera_unit);
            // contract_flag must not be null, for the same reason as in the list method. The role
            // filter keeps the count limited to the contract types the user may see.
            if (contract_flag.Equals("0"))
            {
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }
            else
            {
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sbSql.AppendFormat(" and a.contract_display_id like '%{0}%'", contract_display_id);
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sbSql.AppendFormat(" and a.contract_name like '%{0}%'", contract_name);
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sbSql.AppendFormat(" and a.contract_type='{0}'", contract_type);
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sbSql.AppendFormat(" and a.contract_sub_type='{0}'", contract_sub_type);
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sbSql.AppendFormat(" and a.contract_nature='{0}'", contract_nature);
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sbSql.AppendFormat(" and a.ismain='{0}'", ismain);
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                sbSql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", main_contract_id);
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sbSql.AppendFormat(" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sbSql.AppendFormat(" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                //0 未结算  1 已结算

                sbSql.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", js_flag);
            }

            // For "0" a row is counted only when k2_flag is '0' and the user is the operator. A
            // null k2_flag fails this test, because no nvl is applied here.
            if (wf_state == "0")
            {
                sbSql.AppendFormat(" and a.k2_flag = '0' and a.oper_id={0}", user_id);
            }
            if (wf_state == "1")
            {
                // For "1", nvl turns a null k2_flag into '0', which then counts as not submitted.
                // Every other k2_flag value owned by the user is included.
                sbSql.AppendFormat(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = {0} ",user_id);
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sbSql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }
            // These are the same qk_flag conditions as in the paged method, so the count stays
            // equal to the number of rows across all pages.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    sbSql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                   
                }
                else
                {
                    sbSql.Append("  and not exists(select 1 from contract_requestpay where contract_id = a.contract_id and nvl(k2_flag,'0') <> '3' and delete_flag = '0')");
                }

            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                sbSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", partnerB);
            }
            if (!string.IsNullOrEmpty(operName))
            {
                sbSql.AppendFormat(" and d.login_name like '%{0}%' ", operName);
            }


            CommonDAL dal = new CommonDAL();
            // count(*) yields a single row, so the fallback to 0 is only reached if the table
            // comes back empty. int.Parse reads the number from its text form.
            DataTable dt = dal.GetDataSet(sbSql.ToString()).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;


        }


      /// <summary>
        /// 分页后
      /// </summary>
        public DataTable GetAllINFOListByPARTNERA_UNIT_FY(string partnera_unit,
                                                     string contract_name,
                                                     string contract_display_id,
                                                     string contract_type,
                                                     string contract_sub_type,
                                                     string contract_nature,
                                                     string ismain,
                                                     string main_contract_id,
                                                     string contract_date_start,
                                                     string contract_date_end,
                                                     string wf_state,
                                                     string user_id,
            //0代表技术服务合同0代表无需合同 1代表+weituo服务合同1代表无需合同
                                                     string contract_flag,
                                                     string k2_flag, string qk_flag, string partnerB, string operName, string js_flag,int pageindex,int pagesize)
        {

            // The filter clauses are added inside the innermost SELECT, so the ORDER BY and the
            // page bounds at the end wrap everything before them.
            StringBuilder sbSql = new StringBuilder();

            // The query has three levels: the innermost one filters and sorts; the middle one
            // applies ROWNUM to that sorted order and keeps rows up to the page end as rn; the
            // outer one drops rows before the page start. The outer level is needed because Oracle
            // assigns ROWNUM as rows are returned, so a condition like ROWNUM >= 21 written in one
            // level would return nothing. This select list leaves out ispurchase, unlike the
            // unpaged list.
            sbSql.AppendFormat(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.NO_CONTRACT_FLAG,'0',a.contract_type || '|' || b.type_name,a.contract_type || '|' || b1.type_name)  type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name,a.contract_sub_type || '|' || c1.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.NO_CONTRACT_FLAG = {0}
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and partnerA_UNIT like '%{1}%'
                                            ", contract_flag, partnera_unit);
            if (contract_flag.Equals("0"))
            {
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }
            else
            {
                sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", user_id);
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sbSql.AppendFormat(" and a.contract_display_id like '%{0}%'", contract_display_id);
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sbSql.AppendFormat(" and a.contract_name like '%{0}%'", contract_name);
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sbSql.AppendFormat(" and a.contract_type='{0}'", contract_type);
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sbSql.AppendFormat(" and a.contract_sub_type='{0}'", contract_sub_type);
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sbSql.AppendFormat(" and a.contract_nature='{0}'", contract_nature);
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sbSql.AppendFormat(" and a.ismain='{0}'", ismain);
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                sbSql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", main_contract_id);
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sbSql.AppendFormat(" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sbSql.AppendFormat(" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                //0 未结算  1 已结算

                sbSql.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", js_flag);
            }

            // These workflow conditions are the same as in the count method, not the gh_flag ones
            // used by the unpaged list.
            if (wf_state == "0")
            {
                sbSql.AppendFormat(" and a.k2_flag = '0' and a.oper_id={0}", user_id);
            }
            if (wf_state == "1")
            {
                sbSql.AppendFormat(" and nvl(a.k2_flag,'0') <> '0' and a.oper_id = {0} ", user_id);
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sbSql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    sbSql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                   
                }
                else
                {
                    sbSql.Append("  and not exists(select 1 from contract_requestpay where contract_id = a.contract_id and nvl(k2_flag,'0') <> '3' and delete_flag = '0')");
                }

            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                sbSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", partnerB);
            }
            if (!string.IsNullOrEmpty(operName))
            {
                sbSql.AppendFormat(" and d.login_name like '%{0}%' ", operName);
            }
            // Sorting by oper_time, newest first, has to happen inside the subquery so that the
            // ROWNUM numbering follows this order.
            sbSql.Append(" order by oper_time desc "); 
            // The bounds are computed in C#. For pageindex 3 and pagesize 10, the middle level
            // keeps ROWNUM <= 30 and the outer level keeps rn >= 21, which gives rows 21 to 30.
            // For pageindex 1 the range is 1 to pagesize. A pageindex of 0 makes the upper bound
            // 0, so the page is empty. Rows with equal oper_time may swap places between calls,
            // because no tie-breaker column is given.
            sbSql.AppendFormat(" ) a WHERE ROWNUM <={1} ) B WHERE rn>={0} ",(pageindex-1)*pagesize+1,pageindex*pagesize);

            CommonDAL dal = new CommonDAL();
            DataTable dt = dal.GetDataSet(sbSql.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 风电根据合同列表类显示UNIT
        /// </summary>
        public DataTable GetAllINFOListByID3(int obj_id,
                                                     string contract_name,
                                                     string contract_display_id,
                                                     string contract_type,
                                                     string contract_sub_type,
                                                     string contract_nature,
                                                     string ismain,
                                                     string main_contract_id,
                                                     string contract_date_start,
                                                     string contract_date_end,
                                                     string wf_state,
                                                     string user_id,
            //0代表技术服务合同0代表无需合同 1代表+weituo服务合同1代表无需合同
                                                     string contract_flag,
                                                     string k2_flag,string partnerB, string operName,string k2_time_b,string k2_time_e)
        {

            StringBuilder sbSql = new StringBuilder();

            // Only index {1} (obj_id) appears in this template, so contract_flag is applied later
            // and only when it is given. Each of f, g, h, j and k sums amounts per contract_id,
            // limited to this obj_id, undeleted rows and k2_flag '2'. These are outer-joined so
            // that contracts without such rows still appear, and nvl then turns their missing sums
            // into 0. The decode calls turn stored codes into display text, and any code not
            // listed, or a null, comes out as null.
            sbSql.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           a.contract_type || '|' || b.type_name type_name,
                                           a.contract_sub_type || '|' || c.sub_type_name sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           a.partnera_unit,
                                           a.contract_sum,
                                           nvl(k.authorize_sum,0) authorize_sum,
                                           nvl(f.contact_sum,0) contact_sum,
                                           nvl(g.confirm_sum,0) confirm_sum,
                                           nvl(h.PRODUCTION_VALUE, 0) PRODUCTION_VALUE,
                                           nvl(h.withhold_sum,0) withhold_sum,
                                           nvl(h.apply_sum, 0) apply_sum,
                                           nvl(h.real_sum, 0) real_sum,
                                           nvl(j.pay_sum,0) pay_sum,
                                           a.execute_flag,
                                           nvl(a.isframe,0) isframe,
                                           --decode(nvl(a.ISFRAME,0),'0','否','1','是') isframe,
                                           a.dept,
                                           decode(a.period,'0','无期限','1','固定期限') period,
                                           a.begindate,
                                           a.enddate,
                                           a.tax,
                                           decode(a.bill_type,'1','普票','2','专票','0','') bill_type,
                                           a.deposit,
                                           decode(a.purchase_type,'1','线上招标','2','密封比价','3','直委','4','不适用','0','') purchase_type,  
                                           decode(a.cost_attr,'1','资本性支出-固定资产','2','资本性支出-无形资产','3','营运费用','4','其他','0','') cost_attr
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_user             d,
                                           cost_obj             e,
                                           (select contract_id, sum(nvl(accept_sum, 0)) contact_sum from contract_contact_flow where obj_id={1} and delete_flag ='0' and k2_flag='2' group by contract_id) f,
                                           (select contract_id, sum(nvl(confirm_fee,0)) confirm_sum from contract_fee_confirm_flow a, contract_contact_flow b 
                                            where a.contact_id = b.contact_id and a.obj_id = b.obj_id and a.obj_id={1} and a.delete_flag='0' and a.k2_flag = '2' group by contract_id ) g,
                                           (select contract_id,sum(nvl(PRODUCTION_VALUE,0)) PRODUCTION_VALUE, sum(nvl(withhold_sum,0)) withhold_sum,
                                                   sum(nvl(real_sum,0)) real_sum ,sum(nvl(apply_sum,0)) apply_sum
                                            from contract_requestpay where obj_id={1} and delete_flag ='0' and k2_flag = '2' group by contract_id) h,
                                           (select b.contract_id, sum(nvl(a.pay_sum,0)) pay_sum from contract_pay a, contract_requestpay b where a.requestpay_id = b.requestpay_id and a.obj_id={1} and a.delete_flag='0' and a.k2_flag = '2' group by b.contract_id) j,
                                           (select a.contract_id, sum(nvl(a.authorize_sum,0)) authorize_sum from CONTRACT_SETTLEMENT a where a.obj_id={1} and a.delete_flag='0' and a.k2_flag = '2' group by a.contract_id) k
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id(+)
                                       and a.contract_id = g.contract_id(+)
                                       and a.contract_id = h.contract_id(+)
                                       and a.contract_id = j.contract_id(+)
                                       and a.contract_id = k.contract_id(+)
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id = {1}
                                            ", contract_flag, obj_id);
            // Here contract_flag may be empty: no NO_CONTRACT_FLAG condition or role filter is
            // added then, so contracts of every type in the cost object are returned. When it is
            // given, the flag is quoted and the role filter works as in the other methods.
            if (!string.IsNullOrEmpty(contract_flag))
            {

                sbSql.AppendFormat(" and a.NO_CONTRACT_FLAG = '{0}'", contract_flag);
                if (contract_flag.Equals("0"))
                {
                    sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", user_id);
                }
                else
                {
                    sbSql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", user_id);
                }
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sbSql.AppendFormat(" and a.contract_display_id like '%{0}%'", contract_display_id);
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                sbSql.AppendFormat(" and a.contract_name like '%{0}%'", contract_name);
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sbSql.AppendFormat(" and a.contract_type='{0}'", contract_type);
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sbSql.AppendFormat(" and a.contract_sub_type='{0}'", contract_sub_type);
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sbSql.AppendFormat(" and a.contract_nature='{0}'", contract_nature);
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sbSql.AppendFormat(" and a.ismain='{0}'", ismain);
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                sbSql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", main_contract_id);
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sbSql.AppendFormat(" and a.contract_date>='{0}'", EscapeSql(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sbSql.AppendFormat(" and a.contract_date<='{0}'", EscapeSql(contract_date_end));
            }

            // The workflow conditions here are the same gh_flag rules as in
            // GetAllINFOListByPARTNERA_UNIT, and only wf_state "0" or "1" adds a condition.
            if (wf_state == "0")
            {
                sbSql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }
            if (wf_state == "1")
            {
                sbSql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                sbSql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                sbSql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", partnerB);
            }
            if (!string.IsNullOrEmpty(operName))
            {
                sbSql.AppendFormat(" and d.login_name like '%{0}%' ", operName);
            }

            // The bound is placed unquoted and '000000' is appended to it, so it is compared as
            // text against k2_time as a start of day. This assumes k2_time holds a day value
            // followed by six time digits. Either time bound also forces k2_flag to be '2'.
            if (!string.IsNullOrEmpty(k2_time_b))
            {
                sbSql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time >={0}||'000000') ", k2_time_b);
            }
            if (!string.IsNullOrEmpty(k2_time_e))
            {
                // Appending '235959' makes the end bound include the whole last day. When both
                // bounds are given, the two k2_flag = '2' tests repeat the same condition and do
                // not change the result.
                sbSql.AppendFormat(" and (a.k2_flag = '2' and a.k2_time <={0}||'235959') ", k2_time_e);
            }

            CommonDAL dal = new CommonDAL();
            // The DataTable is returned exactly as read, with one row per matching contract, since
            // every summed subquery is grouped by contract_id.
            DataTable dt = dal.GetDataSet(sbSql.ToString()).Tables[0];
            return dt;
        }


    }
}
