/*
 * Builds Oracle SQL and returns contract fee records for one cost object as DataTables, filtered
 * by a cost account or a bas_yt_account row. The four OAID methods first run a probe query on
 * bas_yt_account; its row count picks one of two large grouped joins, which is appended to a
 * StringBuilder and run through a new CommonDAL. Two of these methods read fee-confirm records,
 * tied to contract_plan rows with source_flag '2', and two read fee-approval records, tied to rows
 * with source_flag '3'. GetAllINFOListByID searches contract_info with optional filters. The
 * methods share no state, and integer arguments are formatted directly into the SQL text.
 */
using System;
using Smark.Data;
using System.Data;

namespace CostSys.Common.DAL.CONTRACT
{
    public partial class INFODAL
    {
        /// <summary>
        /// 基于OA审批的 合同预结算费用新增单-功能模块的 根据OAID获取情况
        /// </summary>
        public DataTable GetAllINFOListByOAID3(int obj_id, int account_id, bool isYT)
        {
            // Checks whether account_id is a live bas_yt_account row of this object. The answer
            // decides which query below runs, so the same integer is read either as a yt_id or as
            // a bas_cost_account id.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 and yt_id = {1}", obj_id, account_id);
            // Only the first table of the returned DataSet is used. The branch choice depends on
            // its row count alone, and the row contents are never read.
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];

            // Exactly one of the two branches below appends the SQL, and the builder is executed
            // once at the end.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Example: with obj_id 5 and account_id 30, a live bas_yt_account row with obj_id 5
            // and yt_id 30 selects the yt branch. Without such a row, 30 is treated as a cost
            // account and its whole subtree is searched.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Yt branch. Each fee-confirm row (a) is joined to its confirm (b), contact (c),
                // cost object (d), operator (e), contract (f), pro_cost_plan (g) and the
                // contract_plan rows (h) that carry source_flag '2' and point back through
                // h.contract_id. {0} is obj_id and {1} is account_id. The subquery returns
                // account_id only when that bas_yt_account row is live and linked to a live
                // bas_cost_account; otherwise it returns nothing and so does this query. All joins
                // are inner, so a fee-confirm record without a matching live plan row is left out.
                sb.AppendFormat(@"select a.obj_id,
                                           d.obj_name,
                                           a.fee_confirm_id,
                                           a.fee_display_id,
                                           a.contract_confirm_id,
                                           b.contract_confirm_display_id,
                                           a.contact_id,
                                           c.contact_display_id,
                                           c.contract_id,
                                           f.contract_display_id,
                                           f.contract_name,
                                           a.declear_fee,
                                           a.confirm_fee,
                                           a.remark,
                                           c.remark content,
                                           a.change_result,
                                           a.k2_flag,
                                           a.oper_id,
                                           e.login_name oper_name,
                                           a.oper_time,
                                           d.cost_manage,
                                           c.change_unit,
                                           f.usable_sum contract_sum,
                                           a.gh_flag,
                                           sum(nvl(h.curr_plan_sum, 0)) curr_plan_sum
                                      from contract_fee_confirm_flow a,
                                           contract_confirm_flow     b,
                                           contract_contact_flow     c,
                                           cost_obj                  d,
                                           bas_user                  e,
                                           contract_info             f,
                                           pro_cost_plan             g,
                                           contract_plan             h,
                                           bas_yt_account            i
                                     where a.contract_confirm_id = b.contract_confirm_id
                                       and b.contract_contact_id = c.contact_id
                                       and a.obj_id = d.obj_id
                                       and a.oper_id = e.user_id
                                       and c.contract_id = f.contract_id
                                       and g.yt_id = i.yt_id
                                       and a.obj_id = g.obj_id
                                       and a.fee_confirm_id = h.contract_id
                                       and h.source_flag = '2'
                                       and h.pro_plan_id = g.glide_no
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                       and h.delete_flag = '0'
                                       and i.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and i.yt_id in 
                                       (select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={1})
                                     group by a.obj_id,
                                              d.obj_name,
                                              a.fee_confirm_id,
                                              a.fee_display_id,
                                              a.contract_confirm_id,
                                              b.contract_confirm_display_id,
                                              a.contact_id,
                                              c.contact_display_id,
                                              c.contract_id,
                                              f.contract_display_id,
                                              f.contract_name,
                                              a.declear_fee,
                                              a.confirm_fee,
                                              a.remark,
                                              c.remark,
                                              a.change_result,
                                              a.k2_flag,
                                              a.oper_id,
                                              e.login_name,
                                              a.oper_time,
                                              d.cost_manage,
                                              c.change_unit,
                                              f.usable_sum,
                                              a.gh_flag
                                            ", obj_id, account_id);
            }
            else
            {
                // Cost-account branch. It selects the same columns but omits bas_yt_account and
                // keeps plans whose g.account_id is account_id or any descendant. The connect by
                // clause walks account_par_id links downward from account_id. Example: if 10 has
                // children 11 and 12, and 12 has child 13, starting at 10 admits plans on 10, 11,
                // 12 and 13.
                sb.AppendFormat(@"select a.obj_id,
                                           d.obj_name,
                                           a.fee_confirm_id,
                                           a.fee_display_id,
                                           a.contract_confirm_id,
                                           b.contract_confirm_display_id,
                                           a.contact_id,
                                           c.contact_display_id,
                                           c.contract_id,
                                           f.contract_display_id,
                                           f.contract_name,
                                           a.declear_fee,
                                           a.confirm_fee,
                                           a.remark,
                                           c.remark content,
                                           a.change_result,
                                           a.k2_flag,
                                           a.oper_id,
                                           e.login_name oper_name,
                                           a.oper_time,
                                           d.cost_manage,
                                           c.change_unit,
                                           f.usable_sum contract_sum,
                                           a.gh_flag,
                                           sum(nvl(h.curr_plan_sum, 0)) curr_plan_sum
                                      from contract_fee_confirm_flow a,
                                           contract_confirm_flow     b,
                                           contract_contact_flow     c,
                                           cost_obj                  d,
                                           bas_user                  e,
                                           contract_info             f,
                                           pro_cost_plan             g,
                                           contract_plan             h
                                     where a.contract_confirm_id = b.contract_confirm_id
                                       and b.contract_contact_id = c.contact_id
                                       and a.obj_id = d.obj_id
                                       and a.oper_id = e.user_id
                                       and c.contract_id = f.contract_id
                                       and a.obj_id = g.obj_id
                                       and a.fee_confirm_id = h.contract_id
                                       and h.source_flag = '2'
                                       and h.pro_plan_id = g.glide_no
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                       and h.delete_flag = '0'
                                       and a.obj_id = {0}
                                       and g.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                     group by a.obj_id,
                                              d.obj_name,
                                              a.fee_confirm_id,
                                              a.fee_display_id,
                                              a.contract_confirm_id,
                                              b.contract_confirm_display_id,
                                              a.contact_id,
                                              c.contact_display_id,
                                              c.contract_id,
                                              f.contract_display_id,
                                              f.contract_name,
                                              a.declear_fee,
                                              a.confirm_fee,
                                              a.remark,
                                              c.remark,
                                              a.change_result,
                                              a.k2_flag,
                                              a.oper_id,
                                              e.login_name,
                                              a.oper_time,
                                              d.cost_manage,
                                              c.change_unit,
                                              f.usable_sum,
                                              a.gh_flag
                                            ",
                    obj_id,
                    account_id);
            }


            // Either branch yields one row per fee-confirm record with its joined columns.
            // curr_plan_sum adds the matching plan amounts and treats null as 0, so plan rows of
            // 100 and null give 100.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];   
        }

        /// <summary>
        /// Returns the same columns as GetAllINFOListByOAID3 but chooses and fills the yt branch
        /// differently. It enters that branch whenever the object has any live bas_yt_account row,
        /// and it takes plan rows from pro_contract_plan_account. isYT decides whether account_id
        /// is a single yt_id or the root of a cost-account tree whose leaf accounts are mapped to
        /// yt_ids.
        /// </summary>
        public DataTable GetAllINFOListByOAID3_new(int obj_id, int account_id, bool isYT)
        {
            // This probe filters on obj_id only, so one live bas_yt_account row for the object
            // sends every call for that object into the yt branch, whatever account_id holds.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            // Only whether any row came back matters here.
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];

            // Filled by exactly one branch and executed once at the end.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // When the object has no live bas_yt_account row, the else branch runs the
            // pro_cost_plan query over the cost-account subtree. That is the same SQL as the
            // cost-account branch of GetAllINFOListByOAID3.
            if (dt != null && dt.Rows.Count > 0)
            {
                // type_sql is SQL text, not a value. It is pasted inside the in (...) of the main
                // query, so it must remain a select of the single column yt_id.
                string type_sql = string.Empty;
                // True means the caller passes a yt_id; false means the caller passes a
                // bas_cost_account id.
                if (isYT)
                {
                    // Returns account_id itself when its bas_yt_account row is live and joined to
                    // a live bas_cost_account, and otherwise returns no rows. With no rows, the
                    // main query returns an empty table.
                    type_sql = string.Format(@"select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={0}", account_id);
                }
                else
                {
                    // Walks the bas_cost_account tree down from account_id and keeps only leaves,
                    // meaning accounts that no row names as a parent. The leaf test looks at every
                    // row regardless of delete_flag. The leaves are then mapped to live
                    // bas_yt_account rows of this obj_id. Example: if 10 has children 11 and 12,
                    // and 12 has child 13, starting at 10 gives leaves 11 and 13, so only yt_ids
                    // attached to 11 or 13 pass. If account_id is itself a leaf, only it remains.
                    type_sql = string.Format(@"select yt_id From bas_yt_account where account_id in (
                                            select t.account_id from bas_cost_account t where not exists (select 1 from bas_cost_account s where s.account_par_id = t.account_id) 
                                           start with account_id = {0} connect by account_par_id = prior account_id) and obj_id = {1} and delete_flag = 0", account_id,obj_id);
                }

                // Yt branch. Here g is pro_contract_plan_account: g.account_id is matched to
                // i.yt_id, and contract_plan rows (source_flag '2') attach through h.pro_plan_id =
                // g.id. Plan amounts are therefore picked by yt account rather than by
                // pro_cost_plan glide_no. {0} is obj_id and {1} is the type_sql subquery text.
                sb.AppendFormat(@"select a.obj_id,
                                           d.obj_name,
                                           a.fee_confirm_id,
                                           a.fee_display_id,
                                           a.contract_confirm_id,
                                           b.contract_confirm_display_id,
                                           a.contact_id,
                                           c.contact_display_id,
                                           c.contract_id,
                                           f.contract_display_id,
                                           f.contract_name,
                                           a.declear_fee,
                                           a.confirm_fee,
                                           a.remark,
                                           c.remark content,
                                           a.change_result,
                                           a.k2_flag,
                                           a.oper_id,
                                           e.login_name oper_name,
                                           a.oper_time,
                                           d.cost_manage,
                                           c.change_unit,
                                           f.usable_sum contract_sum,
                                           a.gh_flag,
                                           sum(nvl(h.curr_plan_sum, 0)) curr_plan_sum
                                      from contract_fee_confirm_flow a,
                                           contract_confirm_flow     b,
                                           contract_contact_flow     c,
                                           cost_obj                  d,
                                           bas_user                  e,
                                           contract_info             f,
                                           pro_contract_plan_account             g,
                                           contract_plan             h,
                                           bas_yt_account            i
                                     where a.contract_confirm_id = b.contract_confirm_id
                                       and b.contract_contact_id = c.contact_id
                                       and a.obj_id = d.obj_id
                                       and a.oper_id = e.user_id
                                       and c.contract_id = f.contract_id
                                       and g.account_id = i.yt_id
                                       --and a.obj_id = g.obj_id
                                       and a.fee_confirm_id = h.contract_id
                                       and h.source_flag = '2'
                                       and h.pro_plan_id = g.id
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                       and h.delete_flag = '0'
                                       and i.delete_flag = '0'
                                       and a.obj_id ={0}
                                       and i.yt_id in 
                                       ({1})
                                     group by a.obj_id,
                                              d.obj_name,
                                              a.fee_confirm_id,
                                              a.fee_display_id,
                                              a.contract_confirm_id,
                                              b.contract_confirm_display_id,
                                              a.contact_id,
                                              c.contact_display_id,
                                              c.contract_id,
                                              f.contract_display_id,
                                              f.contract_name,
                                              a.declear_fee,
                                              a.confirm_fee,
                                              a.remark,
                                              c.remark,
                                              a.change_result,
                                              a.k2_flag,
                                              a.oper_id,
                                              e.login_name,
                                              a.oper_time,
                                              d.cost_manage,
                                              c.change_unit,
                                              f.usable_sum,
                                              a.gh_flag
                                            ", obj_id, type_sql);
            }
            else
            {
                // No-yt branch. Plans come from pro_cost_plan matched on glide_no and are limited
                // to g.account_id values in the subtree of account_id. Unlike the leaf filter in
                // the yt branch, this includes inner nodes and the root itself. {1} is account_id
                // as a number.
                sb.AppendFormat(@"select a.obj_id,
                                           d.obj_name,
                                           a.fee_confirm_id,
                                           a.fee_display_id,
                                           a.contract_confirm_id,
                                           b.contract_confirm_display_id,
                                           a.contact_id,
                                           c.contact_display_id,
                                           c.contract_id,
                                           f.contract_display_id,
                                           f.contract_name,
                                           a.declear_fee,
                                           a.confirm_fee,
                                           a.remark,
                                           c.remark content,
                                           a.change_result,
                                           a.k2_flag,
                                           a.oper_id,
                                           e.login_name oper_name,
                                           a.oper_time,
                                           d.cost_manage,
                                           c.change_unit,
                                           f.usable_sum contract_sum,
                                           a.gh_flag,
                                           sum(nvl(h.curr_plan_sum, 0)) curr_plan_sum
                                      from contract_fee_confirm_flow a,
                                           contract_confirm_flow     b,
                                           contract_contact_flow     c,
                                           cost_obj                  d,
                                           bas_user                  e,
                                           contract_info             f,
                                           pro_cost_plan             g,
                                           contract_plan             h
                                     where a.contract_confirm_id = b.contract_confirm_id
                                       and b.contract_contact_id = c.contact_id
                                       and a.obj_id = d.obj_id
                                       and a.oper_id = e.user_id
                                       and c.contract_id = f.contract_id
                                       and a.obj_id = g.obj_id
                                       and a.fee_confirm_id = h.contract_id
                                       and h.source_flag = '2'
                                       and h.pro_plan_id = g.glide_no
                                       and a.delete_flag = '0'
                                       and b.delete_flag = '0'
                                       and c.delete_flag = '0'
                                       and d.delete_flag = '0'
                                       and e.delete_flag = '0'
                                       and f.delete_flag = '0'
                                       and g.delete_flag = '0'
                                       and h.delete_flag = '0'
                                       and a.obj_id = {0}
                                       and g.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                     group by a.obj_id,
                                              d.obj_name,
                                              a.fee_confirm_id,
                                              a.fee_display_id,
                                              a.contract_confirm_id,
                                              b.contract_confirm_display_id,
                                              a.contact_id,
                                              c.contact_display_id,
                                              c.contract_id,
                                              f.contract_display_id,
                                              f.contract_name,
                                              a.declear_fee,
                                              a.confirm_fee,
                                              a.remark,
                                              c.remark,
                                              a.change_result,
                                              a.k2_flag,
                                              a.oper_id,
                                              e.login_name,
                                              a.oper_time,
                                              d.cost_manage,
                                              c.change_unit,
                                              f.usable_sum,
                                              a.gh_flag
                                            ",
                    obj_id,
                    account_id);
            }


            // One row per fee-confirm record that has at least one matching live plan row.
            // curr_plan_sum adds those plan amounts and counts null as 0.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 基于OA审批的 合同变更单-功能模块的 根据OAID获取情况
        /// </summary>
        public DataTable GetAllINFOListByOAID4(int obj_id, int account_id, bool isYT)
        {
            // Same probe as in GetAllINFOListByOAID3. A live bas_yt_account row of this object
            // whose yt_id equals account_id sends the query through the yt branch.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 and yt_id = {1}", obj_id, account_id);
            // Only the row count of the first table is used.
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];

            // Filled by one branch and executed once at the end.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Example: with obj_id 5 and account_id 30, a live yt row (5, 30) selects the yt
            // branch; otherwise 30 is treated as a cost account.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Yt branch. Fee-approval rows (a) are joined to cost object (b), operator (c),
                // contract (d), pro_cost_plan (f) and contract_plan (g) with source_flag '3',
                // linked through g.fee_approval_id and g.pro_plan_id = f.glide_no. f.yt_id must
                // pass the single-yt_id subquery, so only plans on account_id's own yt row are
                // counted. The group by repeats every non-aggregated selected column, so each
                // fee-approval record yields one row with its plan amounts summed.
                sb.AppendFormat(@"SELECT A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                         A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                         B.OBJ_NAME, C.LOGIN_NAME,B.COST_MANAGE,D.CONTRACT_NAME,D.CONTRACT_DISPLAY_ID,
                                         sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                    FROM contract_fee_approval_flow A,
                                            COST_OBJ              B,
                                            BAS_USER              C,
                                            CONTRACT_INFO         D,
                                            pro_cost_plan         F,
                                            contract_plan         G,
                                            bas_yt_account        H
                                    WHERE A.OBJ_ID = B.OBJ_ID
                                        AND A.OPER_ID = C.USER_ID
                                        AND A.CONTRACT_ID = D.CONTRACT_ID
                                        and a.fee_approval_id = g.fee_approval_id
                                        and g.pro_plan_id = f.glide_no
                                        and f.yt_id = h.yt_id
                                        and a.obj_id = f.obj_id
                                        and g.source_flag = '3'
                                        AND A.OBJ_ID ={0}
                                        and h.yt_id in (select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={1})
                                        and a.delete_flag = '0'
                                        and b.delete_flag = '0'
                                        and c.delete_flag = '0'
                                        and d.delete_flag = '0'
                                        and f.delete_flag = '0'
                                        and h.delete_flag = '0'
                                    group by A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                        A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                            B.OBJ_NAME,
                                            C.LOGIN_NAME,
                                            B.COST_MANAGE,
                                            D.CONTRACT_NAME,
                                            D.CONTRACT_DISPLAY_ID", obj_id, account_id);
            }
            else
            {
                // Cost-account branch. It omits bas_yt_account and keeps plans whose f.account_id
                // is account_id or any descendant reached through account_par_id by connect by.
                // Both branches select and group the same columns, so callers get the same table
                // shape.
                sb.AppendFormat(@"SELECT A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                         A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                         B.OBJ_NAME, C.LOGIN_NAME,B.COST_MANAGE,D.CONTRACT_NAME,D.CONTRACT_DISPLAY_ID,
                                         sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                    FROM contract_fee_approval_flow A,
                                            COST_OBJ              B,
                                            BAS_USER              C,
                                            CONTRACT_INFO         D,
                                            pro_cost_plan         F,
                                            contract_plan         G
                                    WHERE A.OBJ_ID = B.OBJ_ID
                                        AND A.OPER_ID = C.USER_ID
                                        AND A.CONTRACT_ID = D.CONTRACT_ID
                                        and a.fee_approval_id = g.fee_approval_id
                                        and g.pro_plan_id = f.glide_no
                                        and a.obj_id = f.obj_id
                                        and g.source_flag = '3'
                                        AND A.OBJ_ID ={0}
                                        and f.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                        and a.delete_flag = '0'
                                        and b.delete_flag = '0'
                                        and c.delete_flag = '0'
                                        and d.delete_flag = '0'
                                        and f.delete_flag = '0'
                                    group by A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                        A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                            B.OBJ_NAME,
                                            C.LOGIN_NAME,
                                            B.COST_MANAGE,
                                            D.CONTRACT_NAME,
                                            D.CONTRACT_DISPLAY_ID", obj_id, account_id);
            }

            // Records with no matching plan row do not appear, because every join is inner.
            // curr_plan_sum treats null plan amounts as 0.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// Fee-approval counterpart of GetAllINFOListByOAID3_new. It uses the same obj_id-only
        /// probe and the same isYT choice between one yt_id and the leaf accounts under a cost
        /// account. In the yt branch, plan rows come from pro_contract_plan_account.
        /// </summary>
        public DataTable GetAllINFOListByOAID4_new(int obj_id, int account_id, bool isYT)
        {
            // Any live bas_yt_account row of the object selects the yt branch, regardless of
            // account_id.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0 ", obj_id);
            // Only whether rows exist is used.
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];

            // Filled by exactly one branch and executed once at the end.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // With no yt rows for the object, the else branch filters pro_cost_plan by the full
            // cost-account subtree of account_id.
            if (dt != null && dt.Rows.Count > 0)
            {
                // SQL text pasted into the in (...) of the main query. It must stay a
                // single-column select of yt_id.
                string type_sql = string.Empty;
                // True means account_id is a yt_id; false means it is the root of a cost-account
                // tree.
                if (isYT)
                {
                    // Yields account_id only when its yt row is live and linked to a live
                    // bas_cost_account. Otherwise it yields no rows, and the main query returns
                    // none.
                    type_sql = string.Format(@"select b.yt_id from bas_cost_account a,bas_yt_account b where a.delete_flag='0' and b.delete_flag='0' and a.account_id = b.account_id and b.yt_id={0}", account_id);
                }
                else
                {
                    // Leaf accounts under account_id, including account_id if it has no children,
                    // mapped to this object's live yt rows. Example: for tree 10 → 11, 12 and 12 →
                    // 13, starting at 10 gives leaves 11 and 13.
                    type_sql = string.Format(@"select yt_id From bas_yt_account where account_id in (
                                            select t.account_id from bas_cost_account t where not exists (select 1 from bas_cost_account s where s.account_par_id = t.account_id) 
                                           start with account_id = {0} connect by account_par_id = prior account_id) and obj_id = {1} and delete_flag = 0", account_id, obj_id);
                }

                // Yt branch. contract_plan rows (source_flag '3') are matched to the approval
                // through g.contract_id, whereas the else branch uses g.fee_approval_id. They are
                // tied to pro_contract_plan_account through g.pro_plan_id = f.id. f.account_id
                // holds a yt_id, joined to h and checked against the pasted type_sql ({1}); {0} is
                // obj_id. The column and grouping lists match the else branch, so callers see one
                // table shape.
                sb.AppendFormat(@"SELECT A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                         A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                         B.OBJ_NAME, C.LOGIN_NAME,B.COST_MANAGE,D.CONTRACT_NAME,D.CONTRACT_DISPLAY_ID,
                                         sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                    FROM contract_fee_approval_flow A,
                                            COST_OBJ              B,
                                            BAS_USER              C,
                                            CONTRACT_INFO         D,
                                            pro_contract_plan_account         F,
                                            contract_plan         G,
                                            bas_yt_account        H
                                    WHERE A.OBJ_ID = B.OBJ_ID
                                        AND A.OPER_ID = C.USER_ID
                                        AND A.CONTRACT_ID = D.CONTRACT_ID
                                        and a.fee_approval_id = g.contract_id
                                        and g.pro_plan_id = f.id
                                        and f.account_id = h.yt_id
                                        --and a.obj_id = f.obj_id
                                        and g.source_flag = '3'
                                        AND A.OBJ_ID ={0}
                                        and h.yt_id in ({1})
                                        and a.delete_flag = '0'
                                        and b.delete_flag = '0'
                                        and c.delete_flag = '0'
                                        and d.delete_flag = '0'
                                        and f.delete_flag = '0'
                                        and h.delete_flag = '0'
                                    group by A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                        A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                            B.OBJ_NAME,
                                            C.LOGIN_NAME,
                                            B.COST_MANAGE,
                                            D.CONTRACT_NAME,
                                            D.CONTRACT_DISPLAY_ID", obj_id, type_sql);
            }
            else
            {
                // No-yt branch. Plans come from pro_cost_plan matched on glide_no, with
                // f.account_id in the subtree rooted at account_id, which includes inner accounts
                // and the root.
                sb.AppendFormat(@"SELECT A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                         A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                         B.OBJ_NAME, C.LOGIN_NAME,B.COST_MANAGE,D.CONTRACT_NAME,D.CONTRACT_DISPLAY_ID,
                                         sum(nvl(g.curr_plan_sum, 0)) curr_plan_sum
                                    FROM contract_fee_approval_flow A,
                                            COST_OBJ              B,
                                            BAS_USER              C,
                                            CONTRACT_INFO         D,
                                            pro_cost_plan         F,
                                            contract_plan         G
                                    WHERE A.OBJ_ID = B.OBJ_ID
                                        AND A.OPER_ID = C.USER_ID
                                        AND A.CONTRACT_ID = D.CONTRACT_ID
                                        and a.fee_approval_id = g.fee_approval_id
                                        and g.pro_plan_id = f.glide_no
                                        and a.obj_id = f.obj_id
                                        and g.source_flag = '3'
                                        AND A.OBJ_ID ={0}
                                        and f.account_id in (select account_id from bas_cost_account a where delete_flag='0' 
                                                            connect by prior a.account_id=a.account_par_id start with a.account_id={1})
                                        and a.delete_flag = '0'
                                        and b.delete_flag = '0'
                                        and c.delete_flag = '0'
                                        and d.delete_flag = '0'
                                        and f.delete_flag = '0'
                                    group by A.fee_approval_id,A.DELETE_FLAG, A.fee_appr_DISPLAY_ID, A.CONTRACT_CHANGE_ID,A.OBJ_ID,A.REMARK,A.CONTRACT_ID,
                                        A.change_unit, A.review_price_type, A.declear_fee,A.confirm_fee,a.change_fee,a.review_instructions,A.OPER_ID,A.OPER_TIME,A.K2_FLAG,A.K2_TIME,A.GH_FLAG,A.HT_FEE,
                                            B.OBJ_NAME,
                                            C.LOGIN_NAME,
                                            B.COST_MANAGE,
                                            D.CONTRACT_NAME,
                                            D.CONTRACT_DISPLAY_ID", obj_id, account_id);
            }


            // One row per fee-approval record with summed curr_plan_sum, where a null plan amount
            // counts as 0.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 基于表单的 合同预结算费用新增单-功能模块的 根据语句获取
        /// </summary>
        public DataTable GetAllINFOListByID(string contract_name, string contract_display_id, string contract_type, string contract_sub_type, string contract_nature, string contract_date_start, string contract_date_end, int obj_id)
        {
            // Builds a contract search for one object: fixed joins and flags come first, then one
            // and-clause for each non-empty filter. A null or empty filter therefore widens the
            // search instead of matching blank values.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Lists live contracts with no_contract_flag '1'. a.* returns every contract_info
            // column, followed by the operator's login name, the object name and the company name.
            // Inner joins drop a contract whose operator, object or company row is missing.
            sb.AppendFormat(@"select a.*,
                                   b.login_name,
                                   e.obj_name,
                                   f.company_name
                              from contract_info        a,
                                   bas_user             b,
                                   cost_obj             e,
                                   bas_company          f
                             where a.oper_id = b.user_id
                               and a.obj_id = e.obj_id
                               and a.company_id = f.company_id
                               and a.delete_flag = '0'
                               and a.no_contract_flag = '1'
                               and a.obj_id = {0}", obj_id);
            // Substring match: 'abc' becomes like '%abc%'. Single quotes are doubled, so a name
            // containing an apostrophe stays inside the literal. A '%' or '_' in the input still
            // acts as a wildcard.
            if (!string.IsNullOrEmpty(contract_name))
            {
                // Quote doubling example: a'b is written as a''b inside the literal.
                sb.AppendFormat(" and a.contract_name like '%{0}%'", contract_name.Replace("'", "''"));
            }
            // Same substring matching and quote doubling, applied to the display id.
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                // Partial display ids such as a prefix or middle segment also match.
                sb.AppendFormat(" and a.contract_display_id like '%{0}%'", contract_display_id.Replace("'", "''"));
            }
            // Type, sub type and nature use exact equality, so the caller must pass the stored
            // code itself.
            if (!string.IsNullOrEmpty(contract_type))
            {
                // Quote doubling keeps the value inside one literal.
                sb.AppendFormat(" and a.contract_type='{0}'", contract_type.Replace("'", "''"));
            }
            // Exact match on sub type.
            if (!string.IsNullOrEmpty(contract_sub_type))
            {
                sb.AppendFormat(" and a.contract_sub_type='{0}'", contract_sub_type.Replace("'", "''"));
            }
            // Exact match on nature.
            if (!string.IsNullOrEmpty(contract_nature))
            {
                sb.AppendFormat(" and a.contract_nature='{0}'", contract_nature.Replace("'", "''"));
            }
            // The start date goes in as a quoted literal compared with >=, so contracts dated on
            // the bound are included. Whatever conversion the database applies to the string
            // decides the comparison.
            if (!string.IsNullOrEmpty(contract_date_start))
            {
                // Quote doubling as in the other filters.
                sb.AppendFormat(" and a.contract_date>='{0}'", contract_date_start.Replace("'", "''"));
            }
            // Upper bound compared with <=, so the end date itself is included. With both bounds
            // set, the range is closed on both ends.
            if (!string.IsNullOrEmpty(contract_date_end))
            {
                // An end earlier than the start leaves the result empty.
                sb.AppendFormat(" and a.contract_date<='{0}'", contract_date_end.Replace("'", "''"));
            }
            // Every filter is joined with and, so each one narrows the result. With all filters
            // empty, every flagged live contract of the object is returned.
            return new CommonDAL().GetDataSet(sb.ToString()).Tables[0];
        }
    }
}
