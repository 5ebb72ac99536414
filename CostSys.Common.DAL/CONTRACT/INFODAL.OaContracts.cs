/*
 * Builds and runs Oracle queries that list a cost object's contracts, or its contract_contact_flow
 * records, each row carrying the summed curr_plan_sum of its contract_plan rows. Every method
 * first probes bas_yt_account for the object and uses the answer to pick one of two query shapes.
 * One shape filters plan rows through a set of bas_yt_account yt_id values. The other filters them
 * by the bas_cost_account subtree under account_id. Parameters are spliced into the SQL text with
 * string.Format, each statement runs on a fresh CommonDAL, and its first table is returned. The
 * methods share no state and need no call order.
 */
#region NameSpaces
using System;
using System.Linq;
using System.Text;
using System.Data;

using CostSys.Common.DAL;
#endregion

namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {

        #region 合同基本信息功能

        /// <summary>
        /// 根据OA编号查询所有合同基本信息(新版)
        /// </summary>
        public DataTable GetAllINFOListByOAID_new(int obj_id, int account_id, string no_contract_flag, bool IsYT)
        {
            // Only obj_id and delete_flag are tested, so the mapped branch below is taken as soon
            // as the object has at least one undeleted bas_yt_account row, whichever account_id
            // was passed.
            string strSql =string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 " ,obj_id);

            // Only the row count of this table is used; none of its columns is read afterwards. An
            // object with no undeleted rows goes to the else branch, which filters by the
            // bas_cost_account subtree instead.
            DataTable Tempdt = new CommonDAL().GetDataSet(strSql).Tables[0];

            // Each branch makes exactly one AppendFormat call on this builder, so the finished
            // text is a single complete statement.
            StringBuilder sb=new StringBuilder();

            // Doubling every single quote keeps the flag inside the quoted literal '{2}' below.
            // For example, a value O'X is written as 'O''X', which Oracle reads back as O'X.
            string safeNoContractFlag = no_contract_flag == null ? null : no_contract_flag.Replace("'", "''");

            // True means plan rows are matched where pro_contract_plan_account.account_id equals a
            // yt_id from the subquery built below. False means account_id is read as a
            // bas_cost_account node and matched against its whole subtree.
            if (Tempdt != null && Tempdt.Rows.Count>0)
            {
                // Holds SQL text, not ids. The string is pasted into "i.yt_id in ({1})" below, so
                // it must stay a select that returns one column of yt_id values.
                string ccostAccountIds = string.Empty;

                //选择的节点是预提成本的时候  是本级  50401401
                if (IsYT)
                {
                    // With IsYT set, account_id is treated as a yt_id itself. The join keeps it
                    // only when both the bas_yt_account row and its linked bas_cost_account row
                    // are undeleted, so the set is at most that one value, and empty gives no
                    // contracts. This subquery has no obj_id test.
                    ccostAccountIds = string.Format(@"select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={0}", account_id);
                }
                else
                {
                    // Here account_id is a bas_cost_account node. The CONNECT BY walks from it
                    // down through account_par_id to every descendant, and NOT EXISTS keeps only
                    // nodes with no child row; children count even if deleted. The outer select
                    // maps those leaves to this object's undeleted yt_id values. Example: if node
                    // 10 has children 11 and 12, and 12 has child 13, the leaves are 11 and 13. If
                    // 10 has no children, it is its own leaf.
                    ccostAccountIds = string.Format(@"select yt_id From bas_yt_account where account_id in (
                                            select t.account_id from bas_cost_account t where not exists (select 1 from bas_cost_account s where s.account_par_id = t.account_id) 
                                           start with account_id = {0} connect by account_par_id = prior account_id) and obj_id = {1} and delete_flag = 0", account_id, obj_id); 
                }
                // Lists one row per contract with the sum of its contract_plan rows whose
                // source_flag is '0', reached through pro_contract_plan_account g and
                // bas_yt_account i. Placeholders are {0} obj_id, {1} the subquery text and {2} the
                // escaped flag. A literal brace added here must be doubled, or AppendFormat throws
                // FormatException. The decode takes names from bas_control_type tables when the
                // flag is '0' and from the no-contract tables otherwise. The (+) joins, including
                // the usable_flag(+) tests, keep contracts whose type has no usable entry. Their
                // type_name then reads like '05|', because Oracle concatenates null as nothing.
                sb.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name) type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           sum(nvl(f.curr_plan_sum,0)) curr_plan_sum
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type h,
                                           bas_no_contract_sub_type k,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_plan        f,
                                           pro_contract_plan_account        g,
                                           bas_yt_account       i
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = h.type_no(+)
                                       and a.contract_sub_type = k.sub_type_no(+)
                                       and a.contract_type = k.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id
                                       and f.pro_plan_id = g.id
                                       --and g.obj_id = a.obj_id
                                       and g.account_id = i.yt_id
                                       and i.delete_flag = 0
                                       and f.delete_flag = '0'
                                       and f.source_flag = '0'
                                       and a.NO_CONTRACT_FLAG = '{2}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and h.usable_flag(+) = '1'
                                       and k.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and g.delete_flag = '0'
                                       and i.yt_id in ({1})
                                        group by a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name),
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name),
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit
                                       order by contract_display_id",obj_id,ccostAccountIds,safeNoContractFlag); 
                                       
            }
            else
            {
                // Uses the same select, decode, grouping and ordering as the mapped branch, but
                // without bas_yt_account. A plan row qualifies when g.account_id lies anywhere in
                // the subtree rooted at account_id, the root included and not only leaves.
                // Example: root 10 with child 11 gives g.account_id in (10, 11). The hierarchical
                // WHERE delete_flag='0' is applied after the walk, so a deleted node is dropped
                // but its undeleted descendants still count. Every non-aggregated select
                // expression, decodes included, must appear verbatim in GROUP BY, or Oracle
                // rejects the statement.
                sb.AppendFormat(@"select a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name) type_name,
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name) sub_type_name,
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit,
                                           sum(nvl(f.curr_plan_sum,0)) curr_plan_sum
                                      from contract_info        a,
                                           bas_control_type     b,
                                           bas_control_sub_type c,
                                           bas_no_contract_type h,
                                           bas_no_contract_sub_type k,
                                           bas_user             d,
                                           cost_obj             e,
                                           contract_plan        f,
                                           pro_contract_plan_account        g
                                     where a.contract_type = b.type_no(+)
                                       and a.contract_sub_type = c.sub_type_no(+)
                                       and a.contract_type = c.type_no(+)
                                       and a.contract_type = h.type_no(+)
                                       and a.contract_sub_type = k.sub_type_no(+)
                                       and a.contract_type = k.type_no(+)
                                       and a.oper_id = d.user_id
                                       and a.obj_id = e.obj_id
                                       and a.contract_id = f.contract_id
                                       and f.pro_plan_id = g.id
                                       --and g.obj_id = a.obj_id
                                       and f.delete_flag = '0'
                                       and f.source_flag = '0'
                                       and a.NO_CONTRACT_FLAG = '{2}'
                                       and b.usable_flag(+) = '1'
                                       and c.usable_flag(+) = '1'
                                       and h.usable_flag(+) = '1'
                                       and k.usable_flag(+) = '1'
                                       and a.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and a.obj_id = {0}
                                       and g.delete_flag = '0'
                                       and g.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                        group by a.contract_id,
                                           a.contract_display_id,
                                           a.contract_name,
                                           a.k2_flag,
                                           decode(a.no_contract_flag, '0', a.contract_type || '|' || b.type_name, a.contract_type||'|'||h.type_name),
                                           decode(a.no_contract_flag, '0', a.contract_sub_type || '|' || c.sub_type_name, a.contract_sub_type||'|'||k.sub_type_name),
                                           a.contract_nature,
                                           a.ismain,
                                           a.main_contract_id,
                                           a.usable_sum,
                                           a.oper_id,
                                           d.login_name,
                                           a.oper_time,
                                           a.gh_flag,
                                           a.partnerb_unit
                                       order by contract_display_id

                                            ", obj_id, account_id, safeNoContractFlag); 
            }
            
            // Runs whichever statement was built on a new CommonDAL and returns its first table.
            // Rows come back ordered by contract_display_id in both branches.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];  
        }
        #endregion
        #region 合同变更信息功能

        /// <summary>
        /// 根据OA编号查询所合同变更信息
        /// </summary>
        public DataTable GetAllINFOListByOAID2(int obj_id, int account_id, bool isYT)
        {

            // Unlike the _new methods, this probe also requires yt_id = account_id. The mapped
            // branch is taken only when the passed id is itself an undeleted bas_yt_account yt_id
            // of this object; any other id falls to the subtree branch.
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 and yt_id = {1}", obj_id, account_id);

            // Only whether rows exist matters; no column of this table is read.
            DataTable Tempdt = new CommonDAL().GetDataSet(strSql).Tables[0];


            // Receives exactly one AppendFormat, from whichever branch runs.
            StringBuilder sb = new StringBuilder();

            // True means account_id is a yt_id of this object, so plans are matched through
            // pro_cost_plan.yt_id. False means it is read as a bas_cost_account node and plans are
            // matched through pro_cost_plan.account_id.
            if (Tempdt != null && Tempdt.Rows.Count > 0)
            {
                // Lists contract_contact_flow rows for the object. Each row carries the sum of
                // curr_plan_sum over contract_plan rows whose contract_id equals the flow's
                // contact_id and whose source_flag is '1', linked to pro_cost_plan by glide_no and
                // obj_id and then to bas_yt_account by yt_id. The IN subquery yields account_id
                // only when its bas_yt_account and cost-account rows are undeleted. The outer join
                // to E, with its delete test that also accepts null, keeps flows that have no
                // change record. There is no ORDER BY, so the database decides row order.
                sb.AppendFormat(@"SELECT A.CONTACT_ID,
                                           A.DELETE_FLAG,
                                           A.CONTACT_DISPLAY_ID,
                                           A.CONTRACT_CHANGE_ID,
                                           A.OBJ_ID,
                                           A.REMARK,
                                           A.CONTRACT_ID,
                                           A.CC_UNIT,
                                           A.PROFESSIONAL,
                                           A.ACCEPT_SUM,
                                           A.CHANGE_UNIT,
                                           A.OPER_ID,
                                           A.OPER_TIME,
                                           A.K2_FLAG,
                                           A.K2_TIME,
                                           A.GH_FLAG,
                                           B.OBJ_NAME,
                                           C.LOGIN_NAME,
                                           B.COST_MANAGE,
                                           D.CONTRACT_NAME,
                                           D.CONTRACT_DISPLAY_ID,
                                           E.CONTRACT_CHANGE_DISPLAY_ID,
                                           sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                      FROM contract_contact_flow A,
                                           COST_OBJ              B,
                                           BAS_USER              C,
                                           CONTRACT_INFO         D,
                                           CONTRACT_CHANGE       E,
                                           pro_cost_plan         F,
                                           contract_plan         G,
                                           bas_yt_account        H
                                     WHERE A.OBJ_ID = B.OBJ_ID
                                       AND A.OPER_ID = C.USER_ID
                                       AND A.CONTRACT_ID = D.CONTRACT_ID
                                       and A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                       and a.contact_id = g.contract_id
                                       and g.pro_plan_id = f.glide_no
                                       and a.obj_id = f.obj_id
                                       and f.yt_id = h.yt_id
                                       and g.source_flag = '1'
                                       AND A.OBJ_ID = {0}
                                       and h.yt_id in 
                                 (select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={1})
                                       and h.delete_flag = '0'
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and (e.delete_flag = '0' or e.delete_flag is null)
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                     group by A.CONTACT_ID,
                                              A.DELETE_FLAG,
                                              A.CONTACT_DISPLAY_ID,
                                              A.CONTRACT_CHANGE_ID,
                                              A.OBJ_ID,
                                              A.REMARK,
                                              A.CONTRACT_ID,
                                              A.CC_UNIT,
                                              A.PROFESSIONAL,
                                              A.ACCEPT_SUM,
                                              A.CHANGE_UNIT,
                                              A.OPER_ID,
                                              A.OPER_TIME,
                                              A.K2_FLAG,
                                              A.K2_TIME,
                                              A.GH_FLAG,
                                              B.OBJ_NAME,
                                              C.LOGIN_NAME,
                                              B.COST_MANAGE,
                                              D.CONTRACT_NAME,
                                              D.CONTRACT_DISPLAY_ID,
                                              E.CONTRACT_CHANGE_DISPLAY_ID", obj_id, account_id); 
            }
            else
            {
                // Runs when account_id is not a yt_id of the object. pro_cost_plan rows qualify
                // when their account_id is in the bas_cost_account subtree rooted at account_id,
                // root included, with deleted nodes filtered only after the walk. Every selected
                // column except the sum must stay in GROUP BY, so a column added to one list must
                // be added to the other.
                sb.AppendFormat(@"SELECT A.CONTACT_ID,
                                           A.DELETE_FLAG,
                                           A.CONTACT_DISPLAY_ID,
                                           A.CONTRACT_CHANGE_ID,
                                           A.OBJ_ID,
                                           A.REMARK,
                                           A.CONTRACT_ID,
                                           A.CC_UNIT,
                                           A.PROFESSIONAL,
                                           A.ACCEPT_SUM,
                                           A.CHANGE_UNIT,
                                           A.OPER_ID,
                                           A.OPER_TIME,
                                           A.K2_FLAG,
                                           A.K2_TIME,
                                           A.GH_FLAG,
                                           B.OBJ_NAME,
                                           C.LOGIN_NAME,
                                           B.COST_MANAGE,
                                           D.CONTRACT_NAME,
                                           D.CONTRACT_DISPLAY_ID,
                                           E.CONTRACT_CHANGE_DISPLAY_ID,
                                           sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                      FROM contract_contact_flow A,
                                           COST_OBJ              B,
                                           BAS_USER              C,
                                           CONTRACT_INFO         D,
                                           CONTRACT_CHANGE       E,
                                           pro_cost_plan         F,
                                           contract_plan         G
                                     WHERE A.OBJ_ID = B.OBJ_ID
                                       AND A.OPER_ID = C.USER_ID
                                       AND A.CONTRACT_ID = D.CONTRACT_ID
                                       and A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                       and a.contact_id = g.contract_id
                                       and g.pro_plan_id = f.glide_no
                                       and a.obj_id = f.obj_id
                                       and g.source_flag = '1'
                                       AND A.OBJ_ID = {0}
                                       and f.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and (e.delete_flag = '0' or e.delete_flag is null)
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                     group by A.CONTACT_ID,
                                              A.DELETE_FLAG,
                                              A.CONTACT_DISPLAY_ID,
                                              A.CONTRACT_CHANGE_ID,
                                              A.OBJ_ID,
                                              A.REMARK,
                                              A.CONTRACT_ID,
                                              A.CC_UNIT,
                                              A.PROFESSIONAL,
                                              A.ACCEPT_SUM,
                                              A.CHANGE_UNIT,
                                              A.OPER_ID,
                                              A.OPER_TIME,
                                              A.K2_FLAG,
                                              A.K2_TIME,
                                              A.GH_FLAG,
                                              B.OBJ_NAME,
                                              C.LOGIN_NAME,
                                              B.COST_MANAGE,
                                              D.CONTRACT_NAME,
                                              D.CONTRACT_DISPLAY_ID,
                                              E.CONTRACT_CHANGE_DISPLAY_ID
                                            ", obj_id, account_id); 
            }
            // Runs the built text on a new CommonDAL and returns its first table.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }
        #endregion
        #region 合同变更信息功能

        /// <summary>
        /// 根据OA编号查询所合同变更信息(新版)
        /// </summary>
        public DataTable GetAllINFOListByOAID2_new(int obj_id, int account_id, bool isYT)
        {

            // Same object-only probe as GetAllINFOListByOAID_new. Any undeleted bas_yt_account row
            // for obj_id sends the call to the mapped branch whatever account_id is, unlike the
            // yt_id-specific probe in GetAllINFOListByOAID2.
            string strSql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 ", obj_id);

            // Only the row count of this table is consulted.
            DataTable Tempdt = new CommonDAL().GetDataSet(strSql).Tables[0];
            // Filled by exactly one AppendFormat below.
            StringBuilder sb = new StringBuilder();

            // When the object has yt rows, the id set is built from isYT exactly as in
            // GetAllINFOListByOAID_new. Otherwise the pro_cost_plan subtree query of
            // GetAllINFOListByOAID2 is used unchanged.
            if (Tempdt != null && Tempdt.Rows.Count > 0)
            {
                // Holds subquery SQL text that is pasted into "h.yt_id in ({1})". It must
                // therefore return a single column of yt_id values.
                string ccostAccountIds = string.Empty;

                //选择的节点是预提成本的时候  是本级  50401401
                if (isYT)
                {
                    // account_id is used directly as a yt_id. It is kept only if its
                    // bas_yt_account row and linked bas_cost_account row are both undeleted, and
                    // this subquery does not filter by obj_id.
                    ccostAccountIds = string.Format(@"select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={0}", account_id);
                }
                else
                {
                    // Leaf lookup under account_id, as in GetAllINFOListByOAID_new; children count
                    // even when deleted. Example: if node 20 has only child 21 and 21 has none,
                    // the set is this object's undeleted yt_id rows whose account_id is 21. If 20
                    // itself has no children, its own yt_id rows are used.
                    ccostAccountIds = string.Format(@"select yt_id From bas_yt_account where account_id in (
                                            select t.account_id from bas_cost_account t where not exists (select 1 from bas_cost_account s where s.account_par_id = t.account_id) 
                                           start with account_id = {0} connect by account_par_id = prior account_id) and obj_id = {1} and delete_flag = 0", account_id, obj_id); 
                }
                
                    // Same columns, sum and grouping as the mapped query in GetAllINFOListByOAID2.
                    // Here plans link through pro_contract_plan_account (g.pro_plan_id = f.id),
                    // and F's account_id is matched to bas_yt_account.yt_id. No condition ties F
                    // to the object, so only A.OBJ_ID and the yt_id set limit rows. {1} is
                    // subquery text rather than a number. There is no ORDER BY.
                    sb.AppendFormat(@"SELECT A.CONTACT_ID,
                                           A.DELETE_FLAG,
                                           A.CONTACT_DISPLAY_ID,
                                           A.CONTRACT_CHANGE_ID,
                                           A.OBJ_ID,
                                           A.REMARK,
                                           A.CONTRACT_ID,
                                           A.CC_UNIT,
                                           A.PROFESSIONAL,
                                           A.ACCEPT_SUM,
                                           A.CHANGE_UNIT,
                                           A.OPER_ID,
                                           A.OPER_TIME,
                                           A.K2_FLAG,
                                           A.K2_TIME,
                                           A.GH_FLAG,
                                           B.OBJ_NAME,
                                           C.LOGIN_NAME,
                                           B.COST_MANAGE,
                                           D.CONTRACT_NAME,
                                           D.CONTRACT_DISPLAY_ID,
                                           E.CONTRACT_CHANGE_DISPLAY_ID,
                                           sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                      FROM contract_contact_flow A,
                                           COST_OBJ              B,
                                           BAS_USER              C,
                                           CONTRACT_INFO         D,
                                           CONTRACT_CHANGE       E,
                                           pro_contract_plan_account         F,
                                           contract_plan         G,
                                           bas_yt_account        H
                                     WHERE A.OBJ_ID = B.OBJ_ID
                                       AND A.OPER_ID = C.USER_ID
                                       AND A.CONTRACT_ID = D.CONTRACT_ID
                                       and A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                       and a.contact_id = g.contract_id
                                       and g.pro_plan_id = f.id
                                       --and a.obj_id = f.obj_id
                                       and f.account_id = h.yt_id
                                       and g.source_flag = '1'
                                       AND A.OBJ_ID = {0}
                                       and h.yt_id in ({1})
                                       and h.delete_flag = '0'
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and (e.delete_flag = '0' or e.delete_flag is null)
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                     group by A.CONTACT_ID,
                                              A.DELETE_FLAG,
                                              A.CONTACT_DISPLAY_ID,
                                              A.CONTRACT_CHANGE_ID,
                                              A.OBJ_ID,
                                              A.REMARK,
                                              A.CONTRACT_ID,
                                              A.CC_UNIT,
                                              A.PROFESSIONAL,
                                              A.ACCEPT_SUM,
                                              A.CHANGE_UNIT,
                                              A.OPER_ID,
                                              A.OPER_TIME,
                                              A.K2_FLAG,
                                              A.K2_TIME,
                                              A.GH_FLAG,
                                              B.OBJ_NAME,
                                              C.LOGIN_NAME,
                                              B.COST_MANAGE,
                                              D.CONTRACT_NAME,
                                              D.CONTRACT_DISPLAY_ID,
                                              E.CONTRACT_CHANGE_DISPLAY_ID", obj_id, ccostAccountIds); 
            }
            else
            {
                // Same text as GetAllINFOListByOAID2's fallback: pro_cost_plan is joined by
                // glide_no and obj_id, and its account_id may be anywhere in the bas_cost_account
                // subtree of account_id. A change to the shape of one of these queries has to be
                // made in the other as well.
                sb.AppendFormat(@"SELECT A.CONTACT_ID,
                                           A.DELETE_FLAG,
                                           A.CONTACT_DISPLAY_ID,
                                           A.CONTRACT_CHANGE_ID,
                                           A.OBJ_ID,
                                           A.REMARK,
                                           A.CONTRACT_ID,
                                           A.CC_UNIT,
                                           A.PROFESSIONAL,
                                           A.ACCEPT_SUM,
                                           A.CHANGE_UNIT,
                                           A.OPER_ID,
                                           A.OPER_TIME,
                                           A.K2_FLAG,
                                           A.K2_TIME,
                                           A.GH_FLAG,
                                           B.OBJ_NAME,
                                           C.LOGIN_NAME,
                                           B.COST_MANAGE,
                                           D.CONTRACT_NAME,
                                           D.CONTRACT_DISPLAY_ID,
                                           E.CONTRACT_CHANGE_DISPLAY_ID,
                                           sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                      FROM contract_contact_flow A,
                                           COST_OBJ              B,
                                           BAS_USER              C,
                                           CONTRACT_INFO         D,
                                           CONTRACT_CHANGE       E,
                                           pro_cost_plan         F,
                                           contract_plan         G
                                     WHERE A.OBJ_ID = B.OBJ_ID
                                       AND A.OPER_ID = C.USER_ID
                                       AND A.CONTRACT_ID = D.CONTRACT_ID
                                       and A.CONTRACT_CHANGE_ID = E.CONTRACT_CHANGE_ID(+)
                                       and a.contact_id = g.contract_id
                                       and g.pro_plan_id = f.glide_no
                                       and a.obj_id = f.obj_id
                                       and g.source_flag = '1'
                                       AND A.OBJ_ID = {0}
                                       and f.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and (e.delete_flag = '0' or e.delete_flag is null)
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                     group by A.CONTACT_ID,
                                              A.DELETE_FLAG,
                                              A.CONTACT_DISPLAY_ID,
                                              A.CONTRACT_CHANGE_ID,
                                              A.OBJ_ID,
                                              A.REMARK,
                                              A.CONTRACT_ID,
                                              A.CC_UNIT,
                                              A.PROFESSIONAL,
                                              A.ACCEPT_SUM,
                                              A.CHANGE_UNIT,
                                              A.OPER_ID,
                                              A.OPER_TIME,
                                              A.K2_FLAG,
                                              A.K2_TIME,
                                              A.GH_FLAG,
                                              B.OBJ_NAME,
                                              C.LOGIN_NAME,
                                              B.COST_MANAGE,
                                              D.CONTRACT_NAME,
                                              D.CONTRACT_DISPLAY_ID,
                                              E.CONTRACT_CHANGE_DISPLAY_ID
                                            ", obj_id, account_id); 
            }
            
            // Executes the chosen statement on a new CommonDAL and hands back its first table to
            // the caller.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];  
        }
        #endregion
    }
}
