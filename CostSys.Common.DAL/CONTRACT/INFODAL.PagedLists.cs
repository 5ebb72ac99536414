/*
 * Builds and runs Oracle SQL text against contract_info to list, page and count contracts,
 * returning each result as the first table of a CommonDAL.GetDataSet call. Each method starts from
 * a fixed select that joins a contract to its type and sub-type tables, its operator in bas_user
 * and its cost object in cost_obj. It then appends one "and ..." clause per non-empty filter
 * argument, putting every caller value through EscapeSqlLiteral before placing it between quotes.
 * The purchase queries union two nearly identical selects: the first finds contracts by the
 * contract's own cost object, the second by objects in contract_allot. The paged methods wrap the
 * select in two ROWNUM layers to cut out one page.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        /// <summary>
        /// Returns every matching purchase contract (ispurchase '1') in one unpaged table, numbered
        /// by rownum. Each filter is appended twice, once per half of the union, so both halves
        /// always carry the same conditions. An argument that is null or empty adds no clause.
        /// wf_state only has an effect for "0" or "1". If qk_flag is non-empty, contract_flag must
        /// not be null, because contract_flag.Equals is called on it.
        /// </summary>
        public DataTable GetAllINFOListByIDByCG_FP(string obj_id,string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag,string partnerB, string operName, string js_flag)
        {
            StringBuilder str = new StringBuilder();
            // The outer joins (+) keep a contract even when no type row matches. decode picks the
            // control tables b and c when NO_CONTRACT_FLAG is '0', and the no-contract tables b1
            // and c1 otherwise, giving "code|name". For example, type "01" named "Works" gives
            // "01|Works". An unmatched name is null, which Oracle's || treats as empty, so the
            // result is "01|". The usable_flag(+) conditions only limit which b and c rows can
            // match; they drop no contract. The joins to d and e have no (+), so a contract whose
            // operator or cost object is missing or deleted is left out.
            str.AppendFormat(@"select rownum, t.* from (select a.contract_id,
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
                                       and e.delete_flag = '0' ");
            // This first half scopes by the company of the contract's own cost object (e). The
            // second half scopes the same argument through contract_allot instead.
            if (!string.IsNullOrEmpty(company_id))
            {
                str.AppendFormat(" and e.company_id ='{0}' ", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                // Exact match on the contract's own obj_id. The union's second half adds contracts
                // allotted to this object.
                str.AppendFormat(" and a.obj_id ='{0}' ", EscapeSqlLiteral(obj_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // The value is wrapped in % on both sides, so any contract_display_id containing
                // it as a substring matches.
                str.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                str.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                str.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                str.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                str.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                str.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                // This argument is matched by substring against main_contract_display_id, not
                // against the main_contract_id column that the select returns.
                str.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                // The start and end bounds are inclusive and are placed in the SQL as the caller's
                // text, so their format must be one Oracle can compare with contract_date.
                str.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                str.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                // nvl turns a null js_flag into '0', so passing "0" matches both unset rows and
                // rows holding '0'.
                str.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            #region 根据K2审批状态查询
            // wf_state "0" keeps rows at gh_flag '0' that the user operated, plus rows at gh_flag
            // '1' whose cost object lists the user as cost_manage. The same user_id fills both {0}
            // slots.
            if (wf_state == "0")
            {
                str.AppendFormat(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", EscapeSqlLiteral(user_id));
            }
            // wf_state "1" moves both gh_flag levels up by one: '1' for the operator and '2' for
            // the cost manager. Any other wf_state value, including null, adds no clause here.
            if (wf_state == "1")
            {
                str.AppendFormat(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", EscapeSqlLiteral(user_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                // k2_flag is applied on its own, independent of wf_state, which in this method
                // filters on gh_flag instead.
                str.AppendFormat(" and a.k2_flag='{0}'", EscapeSqlLiteral(k2_flag));
            }
            #endregion
            // Only when qk_flag is non-empty and contract_flag is "0" does this exclude
            // contract_nature '3'. It also keeps only main contracts (main_contract_id '0') or
            // subordinate ones whose EXECUTE_FLAG, treated as '0' when null, is '1'.
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    str.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                str.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }
            // The second half selects the same columns in the same order, which UNION requires.
            // Because UNION drops duplicate rows, a contract found by both halves is listed once.
            str.AppendFormat(@" union select a.contract_id,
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
                                       and e.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(company_id))
            {
                // Here company_id selects contracts that have a live contract_allot row
                // (delete_flag 0, obj_type 1) pointing at a cost object of that company, whatever
                // the contract's own object is.
                str.AppendFormat(" and a.contract_id in(select ca.contract_id From contract_allot ca, cost_obj co where ca.obj_id = co.obj_id and co.company_id = '{0}' and ca.delete_flag = 0 and ca.obj_type = 1)  ", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                // Finds contracts allotted to obj_id through contract_allot, rather than by the
                // contract's own a.obj_id as in the first half.
                str.AppendFormat(" and a.contract_id in(select contract_id From contract_allot where obj_id = '{0}' and delete_flag = 0 and obj_type = 1)  ", EscapeSqlLiteral(obj_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // From here on the clauses repeat those of the first half word for word. A filter
                // changed in one half needs the same change here, or the two halves will select by
                // different rules.
                str.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                str.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                str.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                str.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                str.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                str.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                str.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                str.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                str.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                str.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            #region 根据K2审批状态查询
            if (wf_state == "0")
            {
                // Same gh_flag and cost_manage rule as for wf_state "0" in the first half, applied
                // to this half's rows.
                str.AppendFormat(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and e.cost_manage='{0}')) ", EscapeSqlLiteral(user_id));
            }
            if (wf_state == "1")
            {
                str.AppendFormat(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and e.cost_manage='{0}')) ", EscapeSqlLiteral(user_id));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                str.AppendFormat(" and a.k2_flag='{0}'", EscapeSqlLiteral(k2_flag));
            }
            #endregion
            if (!string.IsNullOrEmpty(qk_flag))
            {
                if (contract_flag.Equals("0"))
                {
                    str.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                str.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }
            // Closes the derived table t. The outer rownum is assigned to the union result with no
            // ORDER BY, so the numbers follow whatever order Oracle returns the rows in.
            str.Append(" ) t ");
            // Runs the finished text through CommonDAL and returns its first table.
            return new CommonDAL().GetDataSet(str.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns one page of contracts whose NO_CONTRACT_FLAG equals contract_flag, newest
        /// oper_time first. It is limited to contract types granted to user_id in bas_role_type.
        /// Unlike the purchase queries, it neither requires ispurchase '1' nor uses a union.
        /// pageIndex counts from 1. contract_flag must not be null, because contract_flag.Equals is
        /// called on it.
        /// </summary>
        public DataTable GetAllINFOListByID2_FY(string obj_id,string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag, int pageIndex, int pageSize)
        {
            StringBuilder str = new StringBuilder();
            // The js_flag column is 0 when js_flag is null and 1 for any other value. The two
            // usable_flag(+) lines are SQL comments inside the string, so b and c rows join
            // whatever their usable_flag.
            str.AppendFormat(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM  (select a.contract_id,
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
                                           a.execute_flag,
                                           decode(a.js_flag,null,0,1) js_flag,
                                           a.ispurchase,a.purchase_id,a.PURCHASE_FLAG,
                                           a.processid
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
                                       and a.NO_CONTRACT_FLAG = '{0}'
                                       --and b.usable_flag(+) = '1'
                                       --and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'                               
                                            ", EscapeSqlLiteral(contract_flag));
            if (!string.IsNullOrEmpty(company_id))
            {
                // Company and object filters both use the contract's own cost object here;
                // contract_allot is not consulted.
                str.AppendFormat(" and e.company_id ='{0}' ", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                str.AppendFormat(" and a.obj_id ='{0}' ", EscapeSqlLiteral(obj_id));
            }
            // contract_flag "0" limits contract_type to the type_flag values granted to the user
            // under role_type 'HT'. Any other value uses 'WHT'. With no usable grant for the user,
            // the subquery is empty and the page has no rows.
            if (contract_flag.Equals("0"))
            {
                str.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {
                str.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                str.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                str.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                str.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                str.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                str.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                str.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                str.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                str.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                str.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                // nvl counts a null js_flag as '0' when filtering, while the select reports it as
                // 0 through decode.
                str.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            #region 根据K2审批状态查询
            if (!string.IsNullOrEmpty(wf_state))
            {
                // In this method wf_state is compared with k2_flag directly, not with gh_flag as
                // in GetAllINFOListByIDByCG_FP. If k2_flag is also given and differs, the two
                // clauses cannot both hold and no rows return.
                str.AppendFormat(" and a.k2_flag = '{0}' ", EscapeSqlLiteral(wf_state));
            }
            if (!string.IsNullOrEmpty(k2_flag))
            {
                str.AppendFormat(" and a.k2_flag='{0}'", EscapeSqlLiteral(k2_flag));
            }
            #endregion
            if (!string.IsNullOrEmpty(qk_flag))
            {
                // Same nature and execution rule as the purchase query. It applies only when
                // qk_flag is non-empty and contract_flag is "0".
                if (contract_flag.Equals("0"))
                {
                    str.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                str.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }
            
            // Ordering sits inside the innermost select so that ROWNUM, numbered in the next
            // layer, follows oper_time descending. Applying ROWNUM in the same select as the ORDER
            // BY would number the rows before they are sorted.
            str.AppendFormat(" order by oper_time   desc ");
            // The middle layer keeps rows up to pageIndex*pageSize and the outer layer drops those
            // at or below (pageIndex-1)*pageSize. For example, pageIndex 3 and pageSize 20 give
            // ROWNUM <= 60 and rn > 40, so rows 41 to 60. pageIndex 0 gives ROWNUM <= 0 and so no
            // rows.
            str.AppendFormat(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", ((pageIndex - 1) * pageSize), (pageIndex * pageSize));
            return new CommonDAL().GetDataSet(str.ToString()).Tables[0];
         
        }

        /// <summary>
        /// Returns one page of purchase contracts with extra columns: contract sum, account set
        /// (PRJ_SOB), party A, object display id, dates and the supplier's SAP id. The result is
        /// filtered only by company and party B. The nature and execution rule is applied on every
        /// call, not only when asked for.
        /// </summary>
        public DataTable GetAllINFOListByIDToZC( string company_id, string partnerB, int pageIndex, int pageSize)
        {
            StringBuilder str = new StringBuilder();
            // supply_sap_id takes the part of partnerb_unit before the first '|' as supply_id, so
            // "S001|Name" looks up "S001". With no '|', INSTR gives 0, the SUBSTR length is -1 and
            // the result is null, so supply_sap_id is null. As a scalar subquery, it makes Oracle
            // raise an error if bas_supply holds more than one row for that id. bas_company is
            // outer joined, so a contract with no company row is kept.
            str.AppendFormat(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM  (select a.contract_id,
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
                                           (select supply_sap_id from bas_supply where supply_id =SUBSTR(a.partnerb_unit,0,INSTR(a.partnerb_unit,'|',1)-1)) supply_sap_id,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag,
                                           decode(a.js_flag,null,0,1) js_flag,
                                           a.contract_sum,
                                           e.PRJ_SOB,
                                           a.NO_CONTRACT_FLAG,
                                           a.PARTNERA_UNIT,
                                           e.OBJ_DISPLAY_ID,
                                           a.ispurchase,a.purchase_id,a.contract_date,a.enddate contract_enddate
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e,
                                           bas_company          f
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.company_id = f.company_id(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.ispurchase = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(company_id))
            {
                // company_id is matched either exactly against the company's display id or as a
                // substring of the cost object's prj_sob. One value can therefore hit through
                // either column.
                str.AppendFormat(" and (f.company_display_id = '{0}' or e.prj_sob like '%{0}%')", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            // Applied whether or not any argument is set. nvl lets a null contract_nature pass as
            // '0', so only nature '3' is excluded. Subordinate contracts must have EXECUTE_FLAG
            // '1'.
            str.Append("  and nvl(a.contract_nature,'0')<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");


            // The second half takes PRJ_SOB from g, a join of live contract_allot rows
            // (delete_flag 0, obj_type 1) to their cost objects. A contract allotted to objects
            // with different prj_sob values yields one row per distinct value, and UNION keeps
            // each.
            str.AppendFormat(@" union select a.contract_id,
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
                                           (select supply_sap_id from bas_supply where supply_id =SUBSTR(a.partnerb_unit,0,INSTR(a.partnerb_unit,'|',1)-1)) supply_sap_id,
                                           e.cost_manage, 
                                           a.obj_id,
                                           e.obj_name,
                                           a.execute_flag,
                                           decode(a.js_flag,null,0,1) js_flag,
                                           a.contract_sum,
                                           g.PRJ_SOB,
                                           a.NO_CONTRACT_FLAG,
                                           a.PARTNERA_UNIT,
                                           e.OBJ_DISPLAY_ID,
                                           a.ispurchase,a.purchase_id,a.contract_date,a.enddate contract_enddate
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type b1,
                                           bas_no_contract_sub_type c1,
                                           bas_user             d,
                                           cost_obj             e,
                                           bas_company          f,
                                           (select t.*,t1.prj_sob From contract_allot t,cost_obj t1 where t.obj_id = t1.obj_id and t.delete_flag = 0 and t.obj_type = 1)       g
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = b1.type_no(+)
                                       and a.contract_sub_type = c1.sub_type_no(+)
                                       and a.contract_type = c1.type_no(+)
                                       and a.company_id = f.company_id(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = g.contract_id(+)
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.ispurchase = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0' ");
            if (!string.IsNullOrEmpty(company_id))
            {
                // g is outer joined, but comparing g.obj_id with IN drops contracts with no allot
                // row. So when company_id is set, this half keeps only contracts allotted to an
                // object of a company matched by display id, or whose prj_sob contains the value.
                str.AppendFormat(" and g.obj_id in (select t1.obj_id From bas_company t, cost_obj t1 where t1.company_id = t.company_id and (t.company_display_id = '{0}' or t1.prj_sob like '%{0}%'))", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            // Repeats the always-on nature and execution rule for this half; each half of a UNION
            // needs its own WHERE clause.
            str.Append("  and nvl(a.contract_nature,'0')<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
            // Pages as in GetAllINFOListByID2_FY: rows (pageIndex-1)*pageSize+1 through
            // pageIndex*pageSize. There is no ORDER BY here, so which rows fall on a page follows
            // the order Oracle returns the union in.
            str.AppendFormat(" ) a WHERE ROWNUM <={1} ) B WHERE rn>{0} ", ((pageIndex - 1) * pageSize), (pageIndex * pageSize));
            return new CommonDAL().GetDataSet(str.ToString()).Tables[0];
        }

        /// <summary>
        /// Counts contracts by repeating the joins and filter clauses of GetAllINFOListByID2_FY,
        /// without ordering or paging. This includes the role_type restriction and wf_state matched
        /// against k2_flag. A filter changed in one method needs the same change in the other for
        /// the count to describe the same rows. As there, contract_flag must not be null.
        /// </summary>
        public int GetAllINFOListByID2_Count(string obj_id, string company_id, string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string ismain, string main_contract_id, string contract_date_start, string contract_date_end, string wf_state, string user_id, string contract_flag, string k2_flag, string qk_flag, string partnerB, string operName, string js_flag)
        {
            StringBuilder str = new StringBuilder();
            // count(*) with no GROUP BY always returns exactly one row, 0 when nothing matches.
            str.AppendFormat(@"select count(*)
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
                                       and a.NO_CONTRACT_FLAG = '{0}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'                               
                                            ", EscapeSqlLiteral(contract_flag));
            if (!string.IsNullOrEmpty(company_id))
            {
                str.AppendFormat(" and e.company_id ='{0}' ", EscapeSqlLiteral(company_id));
            }
            if (!string.IsNullOrEmpty(obj_id))
            {
                str.AppendFormat(" and a.obj_id ='{0}' ", EscapeSqlLiteral(obj_id));
            }
            if (contract_flag.Equals("0"))
            {
                // The user's 'HT' or 'WHT' type grants restrict the count exactly as they restrict
                // the paged list.
                str.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='HT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            else
            {
                str.AppendFormat(" and a.contract_type in (select type_flag from bas_role_type where role_type ='WHT' and user_id = '{0}' and usable_flag = '1') ", EscapeSqlLiteral(user_id));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                str.AppendFormat(" and a.contract_display_id like '%{0}%'", EscapeSqlLiteral(contract_display_id));
            }
            if (!string.IsNullOrEmpty(contract_name))
            {
                str.AppendFormat(" and a.contract_name like '%{0}%'", EscapeSqlLiteral(contract_name));
            }
            if (!string.IsNullOrEmpty(contract_type))
            {
                str.AppendFormat(" and a.contract_type='{0}'", EscapeSqlLiteral(contract_type));
            }
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                str.AppendFormat(" and a.contract_sub_type='{0}'", EscapeSqlLiteral(contract_sub_type));
            }
            if (!string.IsNullOrEmpty(contract_nature))
            {
                str.AppendFormat(" and a.contract_nature='{0}'", EscapeSqlLiteral(contract_nature));
            }
            if (!string.IsNullOrEmpty(ismain))
            {
                str.AppendFormat(" and a.ismain='{0}'", EscapeSqlLiteral(ismain));
            }
            if (!string.IsNullOrEmpty(main_contract_id))
            {
                str.AppendFormat(" and a.main_contract_display_id like '%{0}%'", EscapeSqlLiteral(main_contract_id));
            }
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                str.AppendFormat(" and a.contract_date>='{0}'", EscapeSqlLiteral(contract_date_start));
            }
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                str.AppendFormat(" and a.contract_date<='{0}'", EscapeSqlLiteral(contract_date_end));
            }
            if (!string.IsNullOrEmpty(js_flag))
            {
                str.AppendFormat("  and nvl(a.js_flag,'0') = '{0}' ", EscapeSqlLiteral(js_flag));
            }
            if (!string.IsNullOrEmpty(wf_state))
            {
                // As in the paged list, wf_state and k2_flag both test k2_flag. Two different
                // non-empty values therefore give a count of 0.
                str.AppendFormat(" and a.k2_flag = '{0}' ", EscapeSqlLiteral(wf_state));
            }

            if (!string.IsNullOrEmpty(k2_flag))
            {
                str.AppendFormat(" and a.k2_flag='{0}'", EscapeSqlLiteral(k2_flag));
            }
            if (!string.IsNullOrEmpty(qk_flag))
            {

                if (contract_flag.Equals("0"))
                {
                    str.Append("  and a.contract_nature<>'3' and (a.main_contract_id = '0' or (a.main_contract_id<>'0' and nvl(a.EXECUTE_FLAG,'0')='1'))  ");
                }
            }
            if (!string.IsNullOrEmpty(partnerB))
            {
                str.AppendFormat(" and a.partnerb_unit like '%{0}%' ", EscapeSqlLiteral(partnerB));
            }
            if (!string.IsNullOrEmpty(operName))
            {
                str.AppendFormat(" and d.login_name like '%{0}%' ", EscapeSqlLiteral(operName));
            }



            // The count arrives as the single cell of the first row. It is read through ToString
            // and int.Parse rather than cast, since the provider's numeric type for count(*) is
            // not int.
            DataTable dt = new CommonDAL().GetDataSet(str.ToString()).Tables[0];
            // The fallback of 0 covers a null table or one without rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Returns every live contract_info row, with all columns, whose main_contract_id equals
        /// mcid. These are the contracts attached to that main contract.
        /// </summary>
        public DataTable GetContractByMainContractID(string mcid)
        {
            // delete_flag is compared with the number 0 here, while the other queries compare it
            // with the text '0'. Oracle converts between the two for the comparison.
            string sql = string.Format("select * From contract_info where main_contract_id = '{0}' and delete_flag = 0",EscapeSqlLiteral(mcid));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
