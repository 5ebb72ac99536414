/*
 * Reads and updates contract fee confirmation records in contract_fee_confirm_flow in two ways.
 * Single-table lookups, edits, inserts and deletes use Smark.Data expressions built from the
 * FEE_CONFIRM_FLOW field operators. The joined approval views, plan views and searches are Oracle
 * SQL strings run through CommonDAL.GetDataSet, and each returns the first table of the result.
 * Rows are not physically removed here: a delete sets DELETE_FLAG to "1", and most reads keep only
 * rows flagged "0". The search list, its count and its paged form share the same joins and text
 * filters, so a grid's total and its pages come from matching conditions, except for how wf_state
 * is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.DataAccess.Entities.CONTRACT;
using System.Data;
using System.Data.Common;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 合同变更确认单
    /// </summary>
    public class FEE_CONFIRM_FLOWDAL
    {

        public FEE_CONFIRM_FLOWDAL()
        {
            // Every instance calls CommonDAL.InitConnection before any method can run, because the
            // Expression and DBContext calls below pass no connection of their own.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // A null input comes back as null, so callers can pass optional filters straight in.
            // Only single quotes are doubled, so O'Brien becomes O''Brien and stays inside the
            // quoted SQL literal. Percent signs and underscores are not touched, so in the LIKE
            // filters below they still act as wildcards.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 得到流程序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {

            // Each call advances the Oracle sequence. A number taken and not saved is not returned
            // to the sequence, so ids can have gaps.
            string sql = @"select S_CONTRACT_FEE_CONFIRM_FLOW.NEXTVAL from dual";
            // The sequence value arrives as a decimal and is turned into text and then parsed as
            // int. A value above int.MaxValue makes int.Parse throw OverflowException instead of
            // wrapping.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获得所有合同变更确认单
        /// </summary>
        /// <returns></returns>
        public IList<FEE_CONFIRM_FLOW> GetAllFEE_CONFIRM_FLOWList()
        {
            // The overloaded == on the field builds a query condition rather than a boolean. Only
            // rows not soft-deleted (delete_flag "0") are listed.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.delete_flag == "0";
            return exp.List<FEE_CONFIRM_FLOW>();
        }

        /// <summary>
        /// 根据contact_id获取变更确认单信息
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public IList<FEE_CONFIRM_FLOW> GetAllFEE_CONFIRM_FLOWListByCID(int contact_id)
        {
            // The & operator ANDs the two conditions, so only live rows of the given contact are
            // returned. The field is spelled contact_id here, and it matches the CONTACT_ID column
            // that UpdateFEE_CONFIRM_FLOW writes.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.delete_flag == "0" & FEE_CONFIRM_FLOW.contact_id == contact_id;
            return exp.List<FEE_CONFIRM_FLOW>();
        }

        /// <summary>
        /// 根据contact_id获取状态为待k2审批的 变更确认单信息
        /// </summary>
        /// <param name="contact_id"></param>
        /// <returns></returns>
        public IList<FEE_CONFIRM_FLOW> GetAllFEE_CONFIRM_FLOWListByCID_k2(int contact_id)
        {
            // Same as the contact lookup, with k2_flag compared to the string "2" as a third ANDed
            // condition.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.delete_flag == "0" & FEE_CONFIRM_FLOW.contact_id == contact_id & FEE_CONFIRM_FLOW.k2_flag == "2";
            return exp.List<FEE_CONFIRM_FLOW>();
        }


        /// <summary>
        /// 根据ID获取合同变更确认单信息
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        public FEE_CONFIRM_FLOW GetFEE_CONFIRM_FLOWByID(int fee_confirm_id)
        {
            // The delete_flag condition means a soft-deleted record is not returned, even when its
            // id is given exactly.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == fee_confirm_id & FEE_CONFIRM_FLOW.delete_flag == "0";
            // ListFirst takes the first matching row. fee_confirm_id is matched alone, so at most
            // the one record with that id is expected.
            return exp.ListFirst<FEE_CONFIRM_FLOW>();
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="fee_confirm_flow"></param>
        /// <returns></returns>
        public int UpdateFEE_CONFIRM_FLOW(FEE_CONFIRM_FLOW fee_confirm_flow)
        {
            // The match is on id only, without delete_flag, so this edit also reaches a
            // soft-deleted record with that id.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == fee_confirm_flow.FEE_CONFIRM_ID;

            // Only the fields assigned in the lambda are written. DELETE_FLAG and PROCESSID keep
            // their stored values, so this method cannot undelete a record or change its process
            // id. The returned count is the number of rows edited, which is 0 when the id does not
            // exist.
            int count = exp.Edit<FEE_CONFIRM_FLOW>(o =>
            {
                o.FEE_DISPLAY_ID = fee_confirm_flow.FEE_DISPLAY_ID;
                o.CONTRACT_CONFIRM_ID = fee_confirm_flow.CONTRACT_CONFIRM_ID;
                o.DECLEAR_FEE = fee_confirm_flow.DECLEAR_FEE;
                o.CONFIRM_FEE = fee_confirm_flow.CONFIRM_FEE;
                // K2_FLAG and GH_FLAG are copied as given. The approval methods below derive these
                // same fields from a k2_flag code, so an edit here overwrites whatever state
                // approval left.
                o.K2_FLAG = fee_confirm_flow.K2_FLAG;
                o.K2_TIME = fee_confirm_flow.K2_TIME;
                o.OPER_ID = fee_confirm_flow.OPER_ID;
                o.OPER_TIME = fee_confirm_flow.OPER_TIME;
                o.OBJ_ID = fee_confirm_flow.OBJ_ID;
                o.REMARK = fee_confirm_flow.REMARK;
                o.CHANGE_RESULT = fee_confirm_flow.CHANGE_RESULT;
                o.CONTACT_ID = fee_confirm_flow.CONTACT_ID;
                o.GH_FLAG = fee_confirm_flow.GH_FLAG;
            });
            return count;
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalFEE_CONFIRM_FLOWByID(int id, string k2_flag, string k2_time)
        {

            // The k2_flag argument picks one of three edits. With "0", GH_FLAG and K2_FLAG are
            // both reset to "0". With "4", only K2_FLAG becomes "0" and GH_FLAG is kept. Any other
            // value, such as "2", is stored as K2_FLAG along with k2_time. For example, id 15 with
            // ("2", t) sets K2_FLAG "2" and K2_TIME t, while ("4", t) sets K2_FLAG "0" and ignores
            // t.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == id;
            if (k2_flag == "0")
            {
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    // In this branch k2_time is not written, so K2_TIME keeps its earlier value.
                    o.GH_FLAG = "0";//退回审核将工号置为0
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                // Code "4" is never stored as such: it ends as K2_FLAG "0", just like code "0",
                // but GH_FLAG is left unchanged.
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                o.K2_FLAG = "0";
                });
            }
            else
            {
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    // k2_flag is written as received, with no check against a set of known codes.
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                });
            }
        }

        /// <summary>
        /// 审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalFEE_CONFIRM_FLOWByID(int id, string k2_flag, string k2_time, string flowId)
        {

            // Same three-way branching as the three-argument overload. The only difference is that
            // flowId is saved to PROCESSID in the last branch.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == id;
            if (k2_flag == "0")
            {
                // For code "0" the flowId is not stored, so PROCESSID keeps whatever it held
                // before.
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    o.GH_FLAG = "0";//退回审核将工号置为0
                    o.K2_FLAG = "0";
                });
            }
            else if (k2_flag == "4")
            {
                // For code "4" neither K2_TIME nor PROCESSID is written.
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    o.K2_FLAG = "0";
                });
            }
            else
            {
                return exp.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    o.K2_FLAG = k2_flag;
                    o.K2_TIME = k2_time;
                    // PROCESSID is set only here, so a record's process id is recorded only when
                    // it enters a state other than "0" or "4".
                    o.PROCESSID = flowId;
                });
            }
        }

        /// <summary>
        /// K2审批时显示费用审核单
        /// </summary>
        /// <param name="id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_K2ByID(int id)
        {
            // The joins are inner joins chained through ids: t1 to the cost object t2 by obj_id,
            // t1 to the confirmation t3 by contract_confirm_id, t3 to the contact t5 by
            // contract_contact_id, and t5 to the contract t4 by contract_id. All five rows must
            // exist with delete_flag '0', or the table comes back empty. id is an int placed
            // directly into the text, so it needs no quoting. The contact remark is returned under
            // the name content, to tell it apart from the fee record's own remark.
            string sql = string.Format(@"select t1.fee_confirm_id,
                                                   t2.obj_id,t2.obj_display_id,
                                                   t2.obj_name,
                                                   t1.fee_display_id,
                                                   t3.contract_confirm_display_id,
                                                   t4.contract_display_id,
                                                   t4.contract_name,
                                                   t5.change_unit,
                                                   t4.contract_sum,
                                                   t5.remark content,
                                                   t1.declear_fee,
                                                   t1.change_result,
                                                   t1.confirm_fee,
                                                   t1.remark,
                                                   t5.contact_display_id
                                              from contract_fee_confirm_flow t1,
                                                   cost_obj                  t2,
                                                   contract_confirm_flow     t3,
                                                   contract_info             t4,
                                                   contract_contact_flow     t5
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_confirm_id = t3.contract_confirm_id
                                               and t4.contract_id = t5.contract_id
                                               and t3.contract_contact_id = t5.contact_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t4.delete_flag = '0'
                                               and t5.delete_flag = '0'
                                               and t1.fee_confirm_id = {0}
                                            ", id);
            // Tables[0] is the single result set of the query. It holds at most the rows joined to
            // this fee_confirm_id.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// EC K2审批时显示费用审核单
        /// </summary>
        /// <param name="id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_ECByID(int id)
        {
            // Same joins as the K2 view plus bas_company t6, linked through the cost object's
            // company_id. The row therefore also needs a company, and t2.ec_prj_sob is returned as
            // company_code. change_unit keeps only the text after the first '|' when one is
            // present, so "A|B" gives "B", "ABC" stays "ABC", and null becomes '-'. change_result
            // codes 0, 1 and 2 are turned into their text labels, and any other value, or null,
            // shows as '-'.
            string sql = string.Format(@"select t1.fee_confirm_id,
                                                   t2.obj_id,
                                                   t2.obj_display_id,
                                                   t2.obj_name,
                                                   t1.fee_display_id,
                                                   t3.contract_confirm_display_id,
                                                   t4.contract_display_id,
                                                   t4.contract_name,
                                                   nvl(decode(INSTR(t5.change_unit,'|',1),0,t5.change_unit,SUBSTR(t5.change_unit,INSTR(t5.change_unit,'|',1)+1)),'-') change_unit,
                                                   t4.contract_sum,
                                                   t5.remark content,
                                                   t1.declear_fee,
                                                   decode(t1.change_result,0,'已全部完成变更内容',1,'完成部分变更内容',2,'未完成变更内容','-') change_result,
                                                   t1.confirm_fee,
                                                   t1.remark,
                                                   t5.contact_display_id,
                                                   t2.ec_prj_sob company_code
                                              from contract_fee_confirm_flow t1,
                                                   cost_obj                  t2,
                                                   contract_confirm_flow     t3,
                                                   contract_info             t4,
                                                   contract_contact_flow     t5,
                                                   bas_company               t6
                                             where t1.obj_id = t2.obj_id
                                               and t1.contract_confirm_id = t3.contract_confirm_id
                                               and t4.contract_id = t5.contract_id
                                               and t3.contract_contact_id = t5.contact_id
                                               and t6.company_id = t2.company_id
                                               and t1.delete_flag = '0'
                                               and t2.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t4.delete_flag = '0'
                                               and t5.delete_flag = '0'
                                               and t1.fee_confirm_id = {0}
                                            ", id);
            // Unlike t1 to t5, bas_company has no delete_flag condition, so a deleted company row
            // still satisfies the join.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// K2审批时显示成本计划单
        /// </summary>
        /// <param name="id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_PLAN_K2ByID(int id)
        {
            // The id is matched against contract_plan.contract_id and returned under the name
            // fee_confirm_id. Only plan rows with source_flag '2' are kept. bas_plan c is joined
            // without a delete_flag condition.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id fee_confirm_id,
                                                   c.plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.source_flag = '2'
                                               and a.contract_id = {0}
                                            ", id);
            // Each returned row is one plan line: its glide_no, the plan name and curr_plan_sum.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// EC K2审批时显示成本计划单
        /// </summary>
        /// <param name="contract_id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_PLAN_ECByID(int contract_id, string source_flag, int obj_id)
        {
            // A first query checks whether the cost object has any live bas_yt_account rows. That
            // result only chooses which of the two plan queries runs next, and none of its columns
            // are returned. delete_flag is compared to the number 0 here, not the string '0'.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt_account = new CommonDAL().GetDataSet(sql).Tables[0];

            string strsql = "";
            // The null check and the Rows.Count test send an empty account table to the else
            // branch, where the plain cost-account query runs.
            if (dt_account != null && dt_account.Rows.Count > 0)
            {
                // This branch names each line by plan and by a yt account prefixed with its cost
                // account name, joined as "account-yt". It also adds EXCEPT_SUM from
                // cost_expect_flow. The inline view g takes a glide_no out of each expectation
                // remark: the text after the full-width colon and before " 类型". For example, a
                // remark "单号：88 类型X" gives "88". The (+) makes g an outer join, so a plan line
                // with no matching expectation is still returned, and nvl shows its sum as 0.
                strsql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   d.plan_name,
                                                   c.yt_display_id ACCOUNT_DISPLAY_ID,
                                                   f.account_name ||'-'||c.yt_name account_name,
                                                   b.plan_sum,
                                                   a.curr_plan_sum,
                                                   nvl(g.curr_sum,0) EXCEPT_SUM
                                              from contract_plan a, pro_contract_plan_account b,bas_contract_plan d,pro_contract_plan e,bas_yt_account c,bas_cost_account f,
                                              (select  substr(remark,instr(remark,'：')+1,instr(remark,' 类型')-instr(remark,'：')-1) glide_no,curr_sum From cost_expect_flow where delete_flag = 0) g
                                             where a.pro_plan_id = b.id
                                               and b.pcp_id = e.pcp_id
                                               and e.plan_id = d.plan_id
                                               and c.yt_id = b.account_id
                                               and c.account_id = f.account_id
                                               and a.glide_no = g.glide_no(+)
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                               and a.source_flag='{1}' ", contract_id, EscapeSql(source_flag));
            }
            else
            {
                // Without yt accounts, plan_name is built as the cost account's display id, a
                // space, and its name. There are no plan, yt account or EXCEPT_SUM columns, so
                // callers must cope with either column set.
                strsql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   c.account_display_id||' '||c.account_name plan_name,
                                                   b.plan_sum PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_contract_plan_account b, bas_cost_account c
                                             where a.pro_plan_id = b.id
                                               and b.account_id = c.account_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                               and a.source_flag='{1}' ", contract_id, EscapeSql(source_flag));

            }
            // source_flag is quoted and escaped in both branches, so any string value is compared
            // as text.
            return new CommonDAL().GetDataSet(strsql).Tables[0];
        }

        /// <summary>
        /// K2审批时显示成本计划单
        /// </summary>
        /// <param name="id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_PLAN_K2ByID(int id,int obj_id)
        {
            // This overload names each line by detail display id plus name from
            // BAS_COST_CONTRACT_PLAN. It also requires a matching pro_cost_contract_plan row for
            // the given obj_id, so plan details of other cost objects are excluded. As in the
            // one-argument form, source_flag must be '2' and contract_id is returned as
            // fee_confirm_id.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id fee_confirm_id,
                                                   b.plan_detail_display_id||' '||b.plan_detail_name plan_name,
                                                   a.curr_plan_sum
                                              from contract_plan a, BAS_COST_CONTRACT_PLAN b, pro_cost_contract_plan c
                                             where a.pro_plan_id = b.plan_detail_id
                                               and b.plan_detail_id = c.plan_detail_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.source_flag = '2'
                                               and a.contract_id = {0} and c.obj_id = {1}
                                            ", id, obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// EC K2审批时显示成本计划单
        /// </summary>
        /// <param name="contract_id"></param>
        public DataTable GetFEE_CONFIRM_FLOW_PLAN_ECByID(int contract_id, int obj_id)
        {
            // Same account check and the same two queries as the overload that takes source_flag.
            // Here the source flag is always 1.
            string sql = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt_account = new CommonDAL().GetDataSet(sql).Tables[0];

            string strsql = "";
            if (dt_account != null && dt_account.Rows.Count > 0)
            {
                // The source flag is inserted without quotes, so Oracle compares source_flag with
                // the number 1. The other overload compares it with a quoted string.
                strsql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   d.plan_name,
                                                   c.yt_display_id ACCOUNT_DISPLAY_ID,
                                                   f.account_name ||'-'||c.yt_name account_name,
                                                   b.plan_sum,
                                                   a.curr_plan_sum,
                                                   nvl(g.curr_sum,0) EXCEPT_SUM
                                              from contract_plan a, pro_contract_plan_account b,bas_contract_plan d,pro_contract_plan e,bas_yt_account c,bas_cost_account f,
                                              (select  substr(remark,instr(remark,'：')+1,instr(remark,' 类型')-instr(remark,'：')-1) glide_no,curr_sum From cost_expect_flow where delete_flag = 0) g
                                             where a.pro_plan_id = b.id
                                               and b.pcp_id = e.pcp_id
                                               and e.plan_id = d.plan_id
                                               and c.yt_id = b.account_id
                                               and c.account_id = f.account_id
                                               and a.glide_no = g.glide_no(+)
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                               and a.source_flag={1} ", contract_id, "1");
            }
            else
            {
                // Fallback query for an object with no live yt accounts. It again compares
                // source_flag with the unquoted number 1.
                strsql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   c.account_display_id||' '||c.account_name plan_name,
                                                   b.plan_sum PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_contract_plan_account b, bas_cost_account c
                                             where a.pro_plan_id = b.id
                                               and b.account_id = c.account_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                               and a.source_flag={1} ", contract_id, "1");
            }

            // The columns returned depend on which branch ran, just as in the other EC plan
            // overload.
            return new CommonDAL().GetDataSet(strsql).Tables[0];
        }


        /// <summary>
        /// 添加费用确认单
        /// </summary>
        /// <param name="fee_confirm_flow"></param>
        /// <returns></returns>
        public int CreateFEE_CONFIRM_FLOW(FEE_CONFIRM_FLOW fee_confirm_flow)
        {
            // A new record is marked live before saving, otherwise the reads here, which filter on
            // DELETE_FLAG "0", would not find it. Any DELETE_FLAG the caller had set is
            // overwritten.
            fee_confirm_flow.DELETE_FLAG = "0";
            // DBContext.Save writes the entity through the connection set up in the constructor
            // and returns its int result to the caller.
            return DBContext.Save(fee_confirm_flow);

        }

        /// <summary>
        /// 批量删除费用确认单
        /// </summary>
        /// <param name="fee_confirm_idList"></param>
        /// <returns></returns>
        public int RemoveFEE_CONFIRM_FLOW(List<string> fee_confirm_idList)
        {
            // The ids arrive as strings and are compared as an array against fee_confirm_id, so
            // one edit covers every listed id.
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == fee_confirm_idList.ToArray();
            // Deletion is soft: DELETE_FLAG becomes "1" and the rows stay in the table. The
            // returned count is the number of rows flagged.
            return exp.Edit<FEE_CONFIRM_FLOW>(o => o.DELETE_FLAG = "1");

        }

        /// <summary>
        /// 删除费用确认单
        /// </summary>
        /// <param name="fee_confirm_id"></param>
        /// <returns></returns>
        public int RemoveFEE_CONFIRM_FLOW(int fee_confirm_id)
        {
            Smark.Data.Expression exp = FEE_CONFIRM_FLOW.fee_confirm_id == fee_confirm_id;
            // Soft delete of one record. It matches on id only, so running it on an already
            // deleted record sets the flag to "1" again.
            return exp.Edit<FEE_CONFIRM_FLOW>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 获得所有合同确认确认单
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_FLOWByCID(int obj_id, string contract_change_display_id, string contract_confirm_display_id,
            string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            // Seven-table search for one cost object. Confirmation, contact, cost object, operator
            // user and contract are inner joins, while contract_change g is an outer join (+), so
            // a contact with no change id still appears with a null change display id. Only a, b
            // and c are tested for delete_flag. JS_FLAG is 0 when f.js_flag is null and 1
            // otherwise. The contract's usable_sum is returned as contract_sum.
            string sql = string.Format(@"select a.obj_id,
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
                                                   g.contract_change_display_id,
                                                   decode(f.js_flag,null,0,1) JS_FLAG
                                              from contract_fee_confirm_flow a,
                                                   contract_confirm_flow     b,
                                                   contract_contact_flow     c,
                                                   cost_obj                  d,
                                                   bas_user                  e,
                                                   contract_info             f,
                                                   contract_change           g
                                             where a.contract_confirm_id = b.contract_confirm_id
                                               and b.contract_contact_id = c.contact_id
                                               and a.obj_id = d.obj_id
                                               and a.oper_id = e.user_id
                                               and c.contract_id = f.contract_id
                                               and c.contract_change_id = g.contract_change_id(+)
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.obj_id = {0}
                                            ", obj_id);                                               
            // Each text filter is added only when non-empty. It is ANDed as a LIKE '%value%'
            // substring match, so "12" also matches "A120".
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format("  and g.contract_change_display_id like '%{0}%'", EscapeSql(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contract_confirm_display_id))
            {
                sql += string.Format(" and b.contract_confirm_display_id like '%{0}%'", EscapeSql(contract_confirm_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and c.contact_display_id like '%{0}%'", EscapeSql(contact_display_id));
            }
            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and c.change_unit like '%{0}%'", EscapeSql(change_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and f.contract_display_id like '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_display_id))
            {
                sql += string.Format(" and a.fee_display_id like '%{0}%'", EscapeSql(fee_display_id));
            }
            // wf_state "0" shows records waiting on this user: the user is the operator and
            // gh_flag is '0', or the user is the object's cost manager and gh_flag is '1'.
            if (wf_state == "0")
            {
                // The OR is wrapped in parentheses, so it stays inside the AND chain and cannot
                // widen the obj_id or delete_flag conditions.
                sql += string.Format(" and (( a.gh_flag='0' and a.oper_id='{0}') or ( a.gh_flag='1' and d.cost_manage='{0}')) ", EscapeSql(user_id));
            }
            // wf_state "1" moves each side one step on: operator with gh_flag '1', or cost manager
            // with gh_flag '2'. Any other wf_state, including null, adds no state filter.
            if (wf_state == "1")
            {
                sql += string.Format(" and (( a.gh_flag='1' and a.oper_id='{0}') or ( a.gh_flag='2' and d.cost_manage='{0}')) ", EscapeSql(user_id));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 获得所有合同确认确认单
        /// </summary>
        /// <returns></returns>
        public int GetFEE_CONFIRM_FLOWByCID_COUNT(int obj_id, string contract_change_display_id, string contract_confirm_display_id,
            string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id)
        {
            // Same joins and text filters as the list search, so the two agree on every condition
            // except wf_state.
            string sql = string.Format(@"select count(*)
                                              from contract_fee_confirm_flow a,
                                                   contract_confirm_flow     b,
                                                   contract_contact_flow     c,
                                                   cost_obj                  d,
                                                   bas_user                  e,
                                                   contract_info             f,
                                                   contract_change           g
                                             where a.contract_confirm_id = b.contract_confirm_id
                                               and b.contract_contact_id = c.contact_id
                                               and a.obj_id = d.obj_id
                                               and a.oper_id = e.user_id
                                               and c.contract_id = f.contract_id
                                               and c.contract_change_id = g.contract_change_id(+)
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.obj_id = {0}
                                            ", obj_id);
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format("  and g.contract_change_display_id like '%{0}%'", EscapeSql(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contract_confirm_display_id))
            {
                sql += string.Format(" and b.contract_confirm_display_id like '%{0}%'", EscapeSql(contract_confirm_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and c.contact_display_id like '%{0}%'", EscapeSql(contact_display_id));
            }
            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and c.change_unit like '%{0}%'", EscapeSql(change_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and f.contract_display_id like '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_display_id))
            {
                sql += string.Format(" and a.fee_display_id like '%{0}%'", EscapeSql(fee_display_id));
            }
            // Here a non-empty wf_state is matched directly against k2_flag, not the gh_flag and
            // user rules of the unpaged list. The same wf_state value can therefore select
            // different rows in the two methods.
            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            // count(*) without GROUP BY always yields one row, so the return of 0 below only
            // covers a missing or empty table.
            if (dt != null&&dt.Rows.Count>0)
            {
                // The count is read as text from the first cell and parsed, so a total above
                // int.MaxValue would throw here.
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        /// <summary>
        /// 获得所有合同确认确认单
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_FLOWByCID_FY(int obj_id, string contract_change_display_id, string contract_confirm_display_id,
            string contact_display_id, string change_unit, string contract_display_id, string fee_display_id, string wf_state, string user_id, int pageindex, int pagesize)
        {
            // ROWNUM paging wrapped around the search query: the inner select orders the rows, the
            // middle level numbers them as rn and stops at the page end, and the outer level drops
            // rows before the page start. It returns the same columns as the unpaged list plus
            // processid.
            string sql = string.Format(@"SELECT * FROM (SELECT ROWNUM rn,A.* FROM(select a.obj_id,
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
                                                   g.contract_change_display_id,
                                                   decode(f.js_flag,null,0,1) JS_FLAG,
                                                   a.processid
                                              from contract_fee_confirm_flow a,
                                                   contract_confirm_flow     b,
                                                   contract_contact_flow     c,
                                                   cost_obj                  d,
                                                   bas_user                  e,
                                                   contract_info             f,
                                                   contract_change           g
                                             where a.contract_confirm_id = b.contract_confirm_id
                                               and b.contract_contact_id = c.contact_id
                                               and a.obj_id = d.obj_id
                                               and a.oper_id = e.user_id
                                               and c.contract_id = f.contract_id
                                               and c.contract_change_id = g.contract_change_id(+)
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.obj_id = {0}
                                            ", obj_id);
            // These text filters match those of the count method, which keeps page totals and
            // pages consistent.
            if (!string.IsNullOrEmpty(contract_change_display_id))
            {
                sql += string.Format("  and g.contract_change_display_id like '%{0}%'", EscapeSql(contract_change_display_id));
            }
            if (!string.IsNullOrEmpty(contract_confirm_display_id))
            {
                sql += string.Format(" and b.contract_confirm_display_id like '%{0}%'", EscapeSql(contract_confirm_display_id));
            }
            if (!string.IsNullOrEmpty(contact_display_id))
            {
                sql += string.Format(" and c.contact_display_id like '%{0}%'", EscapeSql(contact_display_id));
            }
            if (!string.IsNullOrEmpty(change_unit))
            {
                sql += string.Format(" and c.change_unit like '%{0}%'", EscapeSql(change_unit));
            }
            if (!string.IsNullOrEmpty(contract_display_id))
            {
                sql += string.Format(" and f.contract_display_id like '%{0}%'", EscapeSql(contract_display_id));
            }
            if (!string.IsNullOrEmpty(fee_display_id))
            {
                sql += string.Format(" and a.fee_display_id like '%{0}%'", EscapeSql(fee_display_id));
            }
            // As in the count, wf_state filters on k2_flag.
            if (!string.IsNullOrEmpty(wf_state))
            {
                sql += string.Format(" and a.k2_flag = '{0}' ", EscapeSql(wf_state));
            }
            // The ordering must sit inside the ROWNUM wrapper. ROWNUM is assigned as rows leave
            // the ordered subquery, so the newest oper_time gets rn 1.
            sql += "  order by a.oper_time desc ";
            // The page bounds are inclusive and 1-based. With pageindex 3 and pagesize 20, the
            // rows are limited to ROWNUM <= 60 and then to rn >= 41, which gives rows 41 to 60. A
            // pageindex of 0 gives an upper bound of 0 and an empty table.
            sql += string.Format(" ) a WHERE ROWNUM <={1} ) B WHERE rn>={0} ", (pageindex - 1) * pagesize + 1, pageindex * pagesize);

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// 根据ID查询费用审核单信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_FLOWByID2(int fee_confirm_id)
        {
            // Single-record form of the search join, without contract_change. It has no change
            // display id, JS_FLAG or processid columns, so a record joins here even without a
            // change.
            string sql = string.Format(@"select a.obj_id,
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
                                                    a.gh_flag
                                              from contract_fee_confirm_flow a,
                                                   contract_confirm_flow     b,
                                                   contract_contact_flow     c,
                                                   cost_obj                  d,
                                                   bas_user                  e,
                                                   contract_info             f
                                             where a.contract_confirm_id = b.contract_confirm_id
                                               and b.contract_contact_id = c.contact_id
                                               and a.obj_id = d.obj_id
                                               and a.oper_id = e.user_id
                                               and c.contract_id = f.contract_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and c.delete_flag = '0'
                                               and a.fee_confirm_id = {0}", fee_confirm_id);
            // A non-existent or soft-deleted id yields an empty table, not an error.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据合同变更ID查询费用审核单信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetFEE_CONFIRM_FLOWByC_ID(int contract_id)
        {
            // The parameter is matched against contract_contact_flow.change_contract_id, not
            // against a fee record column. Only contacts with k2_flag 2 that are not deleted
            // count. Their live fee records are returned unless the record's k2_flag is '3'.
            string sql = string.Format(@"select * From contract_fee_confirm_flow where k2_flag<>'3' and delete_flag = '0'
                                                     and contact_id in (select contact_id From contract_contact_flow 
                                                                          where change_contract_id = {0} and k2_flag = 2 and delete_flag = 0)", contract_id);
            // All columns of contract_fee_confirm_flow are returned, so the table's shape follows
            // the database table.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
