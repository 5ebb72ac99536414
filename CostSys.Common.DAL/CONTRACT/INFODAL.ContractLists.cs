/*
 * Builds and runs Oracle queries that list contracts from contract_info for search screens, and
 * each method returns the first DataTable from CommonDAL.GetDataSet. Every public method starts
 * from a fixed join of a contract with its type and sub-type names, its operator in bas_user and
 * its cost object in cost_obj. It then appends an " and ..." condition to a StringBuilder for each
 * filter argument that is set. Most quoted filters pass through EscapeSqlLiteral, while ids,
 * k2_flag and contract_flag are written into the text as given. The four methods differ in their
 * base conditions: whether purchase rows are excluded always or only on request, whether contracts
 * allotted to a cost object are added with UNION, and whether the query lists purchase contracts
 * only, without a role check.
 */
using CostSys.Business.Entities;
using CostSys.DataAccess.Entities;
using System;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.OracleClient;
using Smark.Data;


namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil and the condition reads like '%O''Neil%'. Null is returned as
        /// null, which AppendFormat writes as nothing. Only quotes are changed, so % and _ in a
        /// value still act as wildcards where the result is used in a LIKE pattern.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 查询列表——合同id新
        /// <summary>
        /// 查询列表——合同id（新）
        /// </summary>
        /// <param name="obj_id">id主键</param>
        /// <returns></returns>
        public DataTable GetAllINFOListByID2(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {

            // The query is built as one string: the fixed base query first, then each optional
            // condition with a leading " and ". The order of the appends does not change the
            // result, but every piece has to keep its leading space.
            StringBuilder sql = new StringBuilder();
            // The (+) marks make the four type and sub-type tables optional joins, so a contract
            // with no matching or no usable type row still appears. bas_user and cost_obj are
            // inner joins, so a contract is dropped if its operator or cost object is missing or
            // deleted. decode takes names from bas_control_type/sub_type when NO_CONTRACT_FLAG is
            // '0', and from the no-contract tables otherwise. With type A1 named Name this gives
            // 'A1|Name'; with no match Oracle concatenates the null name as empty, giving 'A1|'.
            // contract_flag fills {0} without quotes. nvl lets a null ispurchase count as '0'.
            sql.AppendFormat(@"select rownum, a.contract_id,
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
                                           a.execute_flag,a.ispurchase,a.isframe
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
                                       and nvl(a.ispurchase,'0') = '0'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'                               
                                            ", contract_flag);

            // The company is taken from the cost object, not the contract. The value is written in
            // as given, without quotes, so 12 becomes " and e.company_id =12 ".
            if (!string.IsNullOrEmpty(company_id))
            {
                sql.AppendFormat(" and e.company_id ={0} ", company_id);
            }

            // Restricts the list to one cost object through the contract's own obj_id. Like
            // company_id, the value is written in without quotes.
            if (!string.IsNullOrEmpty(obj_id))
            {
                sql.AppendFormat(" and a.obj_id ={0} ", obj_id);
            }

            //增加角色判断
            if (contract_flag.Equals("0"))
            {//合同
                // Keeps only contract types the user holds under role_type 'HT' with usable_flag
                // '1'; a user with no such rows gets an empty list. contract_flag must not be null
                // here: Equals is called on it and would throw a NullReferenceException before any
                // query runs.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {//无合同
                // Any contract_flag other than "0" switches the role lookup to 'WHT', so exactly
                // one of the two role conditions is added.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {                
                // This is a substring match: the value is wrapped in % on both sides, so 2021
                // matches any display id that contains 2021.
                sql.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                // The same substring match, on the contract name.
                sql.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                // Exact match on the type code. The type must also pass the role subquery above,
                // so a type the user has no role for yields no rows.
                sql.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                // Exact match on the sub-type code, applied on its own next to any contract_type
                // filter.
                sql.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                // Exact match on contract_nature. If the nature is '3' and qk_flag is set while
                // contract_flag is "0", the later qk block excludes nature '3', and the two
                // together return no rows.
                sql.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                // Exact match on the ismain column.
                sql.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // The main_contract_id argument is matched, as a substring, against
                // main_contract_display_id, not against main_contract_id.
                sql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                // Inclusive lower bound on contract_date. The value is placed in quotes as given;
                // this code does no date conversion.
                sql.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                // Inclusive upper bound. Either bound may be given alone; for example, only an end
                // date lists everything up to and including that date.
                sql.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }

            if (!string.IsNullOrEmpty(js_flag))
            {
                // nvl turns a null js_flag into '0', so passing "0" also returns rows whose
                // js_flag was never set.
                sql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            //待办
            if (wf_state == "0")
            {


                // For wf_state "0", keeps rows with gh_flag '0' that the user operated, or rows
                // with gh_flag '1' whose cost object has the user as cost_manage. user_id fills
                // both {0} places without quotes: 7 gives a.oper_id=7 and e.cost_manage=7. Any
                // other wf_state, null included, adds no workflow condition.
                sql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }

            //已办
            if (wf_state == "1")
            {

                // For wf_state "1", each side moves one gh_flag step: operator rows at gh_flag '1'
                // and cost_manage rows at gh_flag '2'.
                sql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);
             
            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                // Compared without quotes: "2" gives a.k2_flag=2.
                sql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // Only whether qk_flag is set matters; its value is never read, and the
                    // condition applies only when contract_flag is "0". It drops nature '3' and
                    // keeps rows whose main_contract_id is '0'. Other rows stay only when
                    // nvl(EXECUTE_FLAG,'0') is '1', so a null EXECUTE_FLAG counts as '0' and is
                    // excluded. A null main_contract_id satisfies neither side.
                    sql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                // Substring match on the second party's unit name.
                sql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                // Filters by the operator's login name from bas_user, as a substring.
                sql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }

            CommonDAL commonDAL = new CommonDAL();

            // Runs the finished text and returns the first table. The query has no ORDER BY, so
            // row order and the rownum numbering follow whatever order Oracle produces.
            return commonDAL.GetDataSet(sql.ToString()).Tables[0];

        }
        #endregion

        #region 查询列表——框框
        /// <summary>
        /// 查询列表——框框
        /// </summary>
        /// <param name="obj_id">id主键</param>
        /// <returns></returns>
        public DataTable GetAllINFOListByID_KKALL(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, string ispurchase)
        {

            // Builds the query the same way as GetAllINFOListByID2, with one difference: purchase
            // rows are excluded only when the ispurchase argument is set, instead of always.
            StringBuilder sql = new StringBuilder();
            // The joins, decode and contract_flag handling match GetAllINFOListByID2, but this
            // base query has no ispurchase condition and no isframe column.
            sql.AppendFormat(@"select rownum, a.contract_id,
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
                                            ", contract_flag);

            if (!string.IsNullOrEmpty(ispurchase))
            {
                // Only whether ispurchase is set matters. Any non-empty value, "1" as well as "0",
                // keeps only rows whose ispurchase is null or '0'. An empty or null argument
                // leaves purchase rows in the list.
                sql.Append(" and nvl(a.ispurchase,'0') = '0' ");
            }

            if (!string.IsNullOrEmpty(company_id))
            {
                // The company comes from the cost object and is written in without quotes.
                sql.AppendFormat(" and e.company_id ={0} ", company_id);
            }

            if (!string.IsNullOrEmpty(obj_id))
            {
                // Filters on the contract's own cost object, without quotes.
                sql.AppendFormat(" and a.obj_id ={0} ", obj_id);
            }

            //增加角色判断
            if (contract_flag.Equals("0"))
            {//合同
                // contract_flag must be non-null for the Equals call above; "0" selects the 'HT'
                // role rows.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {//无合同
                // Any other contract_flag selects the 'WHT' role rows.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // Substring match on the display id; quotes are doubled, and % and _ still act as
                // wildcards.
                sql.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                // Substring match on the name.
                sql.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sql.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sql.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sql.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sql.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // Substring match against main_contract_display_id.
                sql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                // Inclusive date bounds, applied to the quoted text as given.
                sql.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sql.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }

            if (!string.IsNullOrEmpty(js_flag))
            {
                // A null js_flag counts as '0'.
                sql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            //待办
            if (wf_state == "0")
            {


                // For wf_state "0": gh_flag '0' rows for the operator, or gh_flag '1' rows for the
                // cost manager. user_id is written in without quotes.
                sql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }

            //已办
            if (wf_state == "1")
            {

                // For wf_state "1": gh_flag '1' rows for the operator, or gh_flag '2' rows for the
                // cost manager.
                sql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);

            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                // k2_flag is written in without quotes.
                sql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // Added only for a set qk_flag together with contract_flag "0"; the logic is
                    // the same as in GetAllINFOListByID2.
                    sql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                sql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                // Substring match on the operator's login name.
                sql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }

            CommonDAL commonDAL = new CommonDAL();

            // Returns the first table of the result; the rows have no defined order.
            return commonDAL.GetDataSet(sql.ToString()).Tables[0];

        }
        #endregion

        #region  查看列表----所有框框
        /// <summary>
        /// 查看列表----所有框框
        /// </summary>
        /// <param name="obj_id">id主键</param>
        /// <returns></returns>
        public DataTable GetAllINFOListByID_ALL(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, string ispurchase)
        {

            // Builds a UNION of two SELECTs with the same column list. The first lists contracts
            // owned by the cost object; the second lists contracts linked through contract_allot.
            // Both branches get the same optional filters, so each filter block appears twice, and
            // a change to one has to be copied to the other.
            StringBuilder sql = new StringBuilder();
            // The first branch uses the same base query as GetAllINFOListByID_KKALL.
            sql.AppendFormat(@"select rownum, a.contract_id,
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
                                            ", contract_flag);

            // Purchase exclusion for the first branch only; the second branch repeats it further
            // down.
            if (!string.IsNullOrEmpty(ispurchase))
            {
                sql.Append(" and nvl(a.ispurchase,'0') = '0' ");
            }

            if (!string.IsNullOrEmpty(company_id))
            {
                sql.AppendFormat(" and e.company_id ={0} ", company_id);
            }

            if (!string.IsNullOrEmpty(obj_id))
            {
                // In the first branch, obj_id matches the contract's own cost object.
                sql.AppendFormat(" and a.obj_id ={0} ", obj_id);
            }

            //增加角色判断
            if (contract_flag.Equals("0"))
            {//合同
                // Role check for the first branch; contract_flag must not be null.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {//无合同
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                sql.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sql.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sql.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sql.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sql.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                sql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sql.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sql.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }

            if (!string.IsNullOrEmpty(js_flag))
            {
                sql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            //待办
            if (wf_state == "0")
            {


                // Workflow filter for the first branch, with user_id written in without quotes.
                sql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }

            //已办
            if (wf_state == "1")
            {

                sql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);

            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                sql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // Applies only when qk_flag is set and contract_flag is "0".
                    sql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                sql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                // This is the last condition of the first branch. Everything appended after the
                // union text that follows belongs to the second branch, so the first branch's
                // filters have to be complete before it.
                sql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }

            //合同拆分的框框
            //拆分框框
            sql.AppendFormat(@" union 
                                                                   select rownum, a.contract_id,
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
                                           cost_obj             e,
                                           contract_allot       f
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
                                       and a.contract_id = f.contract_id
                                       and f.delete_flag = 0
                                       and f.obj_type = '1'
                                       --and f.obj_id = 529
                                       and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '1' and usable_flag = '1')   
                                       and nvl(a.js_flag,'0') = '0'  
                                       and a.k2_flag=2"

                               , contract_flag);

            // From here on, conditions attach to the second branch. That branch joins
            // contract_allot f on contract_id with f.delete_flag 0 and f.obj_type '1', and fixes
            // nvl(js_flag,'0') = '0' and k2_flag = 2. Because those are fixed, a js_flag other
            // than "0" or a k2_flag other than 2 leaves this branch empty. contract_flag fills {0}
            // here as well.
            if (!string.IsNullOrEmpty(ispurchase))
            {
                sql.Append(" and nvl(a.ispurchase,'0') = '0' ");
            }

            if (!string.IsNullOrEmpty(company_id))
            {
                // In the second branch, e still joins on a.obj_id, so company_id filters on the
                // company of the contract's own cost object, not the allotted one.
                sql.AppendFormat(" and e.company_id ={0} ", company_id);
            }

            if (!string.IsNullOrEmpty(obj_id))
            {
                // Unlike the first branch, obj_id is matched against the allotment's f.obj_id. A
                // contract allotted to the object is therefore listed even when its own obj_id
                // names another object.
                sql.AppendFormat(" and f.obj_id ={0} ", obj_id);
            }

            //增加角色判断
            if (contract_flag.Equals("0"))
            {//合同
                // The role check is repeated for the second branch, again chosen by contract_flag.
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {//无合同
                sql.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // The text filters below repeat the first branch's filters for the second branch.
                sql.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                sql.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                sql.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sql.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sql.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sql.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                sql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sql.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                sql.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }

            if (!string.IsNullOrEmpty(js_flag))
            {
                // Combined with the fixed nvl(a.js_flag,'0') = '0' above, only "0" can match in
                // this branch.
                sql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            //待办
            if (wf_state == "0")
            {


                // Workflow filters for the second branch; gh_flag is read from the contract, and
                // the cost manager from the contract's own cost object.
                sql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }

            //已办
            if (wf_state == "1")
            {

                sql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);

            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                // This stacks on the fixed k2_flag=2, so any other value empties the second
                // branch.
                sql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // The qk_flag condition for the second branch, under the same contract_flag
                    // "0" rule.
                    sql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                sql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                // Last condition of the second branch; the text is complete after this.
                sql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }

            CommonDAL commonDAL = new CommonDAL();

            // Runs the whole UNION and returns the first table, without an ORDER BY.
            return commonDAL.GetDataSet(sql.ToString()).Tables[0];

        }
        #endregion

        #region 采购合同列表
        /// <summary>
        /// 查询列表——采购合同
        /// </summary>
        /// <param name="obj_id">id主键</param>
        /// <returns></returns>
        public DataTable GetAllINFOListByIDByCG(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {

            // Lists purchase contracts only. Unlike the other three methods, it has no
            // NO_CONTRACT_FLAG condition and no role check. contract_flag matters only in the
            // qk_flag block, where it must be non-null if qk_flag is set.
            StringBuilder sql = new StringBuilder();
            // Uses plain Append because this text has no {0}. a.ispurchase = '1' has no nvl, so
            // rows with a null ispurchase are left out.
            sql.Append(@"select rownum, a.contract_id,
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
                                       and a.ispurchase = '1'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0' "
                                                              );

            if (!string.IsNullOrEmpty(company_id))
            {
                // Filters by the cost object's company, written in without quotes.
                sql.AppendFormat(" and e.company_id ={0} ", company_id);
            }

            if (!string.IsNullOrEmpty(obj_id))
            {
                // Filters by the contract's own cost object, written in without quotes.
                sql.AppendFormat(" and a.obj_id ={0} ", obj_id);
            }

            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // Substring match on the display id.
                sql.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }

            if (!string.IsNullOrEmpty(contract_name))
            {
                sql.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                // Exact type match. With no role check, any type is allowed here.
                sql.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sql.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sql.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                sql.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // The main_contract_id argument is matched against main_contract_display_id as a
                // substring.
                sql.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                sql.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                // Inclusive upper date bound, written into quotes as given.
                sql.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }

            if (!string.IsNullOrEmpty(js_flag))
            {
                // A null js_flag counts as '0'.
                sql.AppendFormat(@"  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            //待办
            if (wf_state == "0")
            {


                // For wf_state "0": gh_flag '0' rows for the operator, or gh_flag '1' rows for the
                // cost manager.
                sql.AppendFormat(" and (( a.gh_flag='0' and a.oper_id={0}) or ( a.gh_flag='1' and e.cost_manage={0})) ", user_id);
            }

            //已办
            if (wf_state == "1")
            {

                // For wf_state "1": gh_flag '1' rows for the operator, or gh_flag '2' rows for the
                // cost manager.
                sql.AppendFormat(" and (( a.gh_flag='1' and a.oper_id={0}) or ( a.gh_flag='2' and e.cost_manage={0})) ", user_id);

            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                // k2_flag is written in without quotes.
                sql.AppendFormat(" and a.k2_flag={0}", k2_flag);
            }

            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    // Added only when qk_flag is set and contract_flag is "0"; it excludes nature
                    // '3' and unexecuted sub-contracts.
                    sql.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }

            if (!string.IsNullOrEmpty(partnerB))
            {
                // Substring match on the second party's unit.
                sql.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                // Substring match on the operator's login name.
                sql.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }

            CommonDAL commonDAL = new CommonDAL();

            // Returns the first table; without an ORDER BY, the row order is whatever Oracle
            // produces.
            return commonDAL.GetDataSet(sql.ToString()).Tables[0];

        }
        #endregion
    }
}
