/*
 * Reads, creates, updates and soft-deletes rows of the contract_plan table. Each row links a
 * parent record to a project cost plan line through pro_plan_id and holds an amount in
 * curr_plan_sum. The parent is found through contract_id or fee_approval_id, and source_flag says
 * which kind of parent it is. Entity lookups go through Smark.Data Expression objects and filter
 * on delete_flag "0"; removals set delete_flag to "1" instead of deleting rows, and the
 * parent-level removals also reset GH_FLAG and K2_FLAG on the matching parent rows. Report-style
 * reads build Oracle SQL strings, run them through CommonDAL.GetDataSet, and return the first
 * DataTable. The constructor opens the shared connection setup, so every method assumes an
 * instance was created first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OracleClient;
using System.Data;
using Smark.Data;
using CostSys.DataAccess.Entities;
using CostSys.Common.Utility;
using System.Collections;
using Smark.Data.Mappings;
using System.Data.OleDb;
using CostSys.DataAccess.Entities.CONTRACT;
namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Holds no state of its own, so every method works only from its arguments and the database;
    /// instances can be created freely, each one repeating the connection setup.
    /// </summary>
    public class PLANDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection so the Smark.Data Expression calls and DBContext.Save used
        /// by the other methods have a connection configured before they run.
        /// </summary>
        public PLANDAL()
        {
            CommonDAL.InitConnection();
        }

        #region
        /// <summary>
        /// 获取序列，唯一编号
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call consumes one value of the Oracle sequence, even if the caller never saves
            // a row with it, so numbers can have gaps.
            string sql = "select S_CONTRACT_PLAN.NEXTVAL from dual";
            // The sequence value comes back as decimal and is turned into text and then parsed, so
            // a sequence value above int.MaxValue makes int.Parse throw an OverflowException
            // rather than wrap.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }


        /// <summary>
        /// 取得所有列表
        /// </summary>
        /// <returns></returns>
        public IList<PLAN> GetAllPLANList()
        {
            // Only rows with delete_flag "0" are listed, so plans removed by any RemovePLAN method
            // never appear here.
            Expression exp = PLAN.delete_flag == "0";
            return exp.List<PLAN>();
        }

        /// <summary>
        /// 取得某个论证的所有计划表
        /// </summary>
        /// <param name="contract_id">论证编号ID</param>
        /// <returns></returns>
        public IList<PLAN> GetAllPLANListByCID(int contract_id)
        {
            // Adds a fixed source_flag "1" to the contract filter; GetAllPLANListByCID_new is the
            // same query without that condition, returning rows of every source_flag for the id.
            Expression exp = PLAN.delete_flag == "0" & PLAN.contract_id == contract_id & PLAN.source_flag == "1";
            return exp.List<PLAN>();
        }

        /// <summary>
        /// 取得某个论证的所有计划表
        /// </summary>
        /// <param name="contract_id">论证编号ID</param>
        /// <returns></returns>
        public IList<PLAN> GetAllPLANListByCID_new(int contract_id)
        {
            // Returns live rows of every source_flag whose contract_id matches, which can mix rows
            // that belong to different kinds of parent sharing the same id value.
            Expression exp = PLAN.delete_flag == "0" & PLAN.contract_id == contract_id;
            return exp.List<PLAN>();
        }

        /// <summary>
        /// 通过计划编号取得计划表
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public PLAN GetPLANByID(int glide_no)
        {
            // Matching on glide_no plus delete_flag "0" means a soft-deleted plan is not returned
            // here even though its row still exists.
            Expression exp = PLAN.glide_no == glide_no & PLAN.delete_flag == "0";
            // Takes the first matching row; glide_no is used elsewhere as the single-row key for
            // updates and removals.
            return exp.ListFirst<PLAN>();
        }
        /// <summary>
        /// 通过论证的ID和类型,以及项目成本计划ID取得计划表(追加的时候)
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <param name="pro_plan_id"></param>
        /// <returns></returns>
        public IList<PLAN> GetPLANByParams_pro(int contract_id, string source_flag, int pro_plan_id)
        {
            // All four conditions must hold, so this finds the live rows for one cost plan line
            // under one parent and source_flag, for example when checking whether a line is
            // already attached before adding it.
            Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag & PLAN.pro_plan_id == pro_plan_id & PLAN.delete_flag == "0";
            return exp.List<PLAN>();

        }
        
        /// <summary>
        /// 通过项目成本计划 获取论证
        /// </summary>
        /// <param name="pro_plan_id"></param>
        /// <returns></returns>
        public IList<PLAN> GetPLANByProPlanID(int pro_plan_id)
        {
            // Filters only on the cost plan line, so the result can contain rows from any parent
            // and any source_flag that reference that line.
            Expression exp = PLAN.pro_plan_id == pro_plan_id & PLAN.delete_flag == "0";
            return exp.List<PLAN>();

        }

        /// <summary>
        /// 通过论证的ID和类型取得计划表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public IList<PLAN> GetPLANByParams(int contract_id, string source_flag)
        {
            // source_flag is compared as text, so a caller passing "0" and one passing "00" match
            // different rows.
            Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag & PLAN.delete_flag == "0";
            return exp.List<PLAN>();

        }

        /// <summary>
        /// 通过论证的CId 得到钢总
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public double GetPLANSUMByCID(int contract_id, string source_flag)
        {
            // Sums curr_plan_sum over the live rows for one contract_id and source_flag; the Sum
            // call is given the column name as text, so it must match the table column and not the
            // entity property.
            Expression exp = PLAN.contract_id == contract_id & PLAN.delete_flag == "0" & PLAN.source_flag == source_flag;
            // For example, three live rows with curr_plan_sum 100, 250.5 and 49.5 give 400; rows
            // with delete_flag "1" add nothing.
            return exp.Sum<double, PLAN>("curr_plan_sum");
        }
        /// <summary>
        /// 获取变更时增加的错配的汇总的合同外金额总和
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public double GetPLANSUMByCID_hjfysp(int fee_approval_id, string source_flag)
        {
            // Same sum as GetPLANSUMByCID but keyed on fee_approval_id instead of contract_id, for
            // rows whose parent is a fee approval.
            Expression exp = PLAN.fee_approval_id == fee_approval_id & PLAN.delete_flag == "0" & PLAN.source_flag == source_flag;
            return exp.Sum<double, PLAN>("curr_plan_sum");
        }
        /// <summary>
        /// 修改计划记录
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        public int UpdatePLAN(PLAN plan)
        {
            // Matches on glide_no alone, with no delete_flag condition, so a soft-deleted row with
            // that number is updated as well.
            Expression exp = PLAN.glide_no == plan.GLIDE_NO;

            // Copies seven fields from the passed plan onto the stored row; DELETE_FLAG and
            // GLIDE_NO are not copied, so an update never revives or re-keys a row, and the method
            // returns whatever count Edit reports.
            return exp.Edit<PLAN>(o =>
               {
                   o.CONTRACT_ID = plan.CONTRACT_ID;
                   o.PRO_PLAN_ID = plan.PRO_PLAN_ID;
                   o.CURR_PLAN_SUM = plan.CURR_PLAN_SUM;
                   o.SOURCE_FLAG = plan.SOURCE_FLAG;
                   o.OPER_ID = plan.OPER_ID;
                   o.OPER_TIME = plan.OPER_TIME;
                   o.FEE_APPROVAL_ID = plan.FEE_APPROVAL_ID;

               });
        }

        /// <summary>
        ///  创建计划表
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        public int CreatePLAN(PLAN plan)
        {
            // Forcing DELETE_FLAG to "0" before saving makes the new row visible to every query
            // here that filters on delete_flag "0"; the caller's object is changed as a side
            // effect.
            plan.DELETE_FLAG = "0";
            // DBContext.Save writes the entity as given, so GLIDE_NO must already be set, for
            // example from GetSequence, before calling this.
            return DBContext.Save(plan);

        }

        /// <summary>
        /// 批量删除计划
        /// </summary>
        /// <param name="glide_noList"></param>
        /// <returns></returns>
        public int RemovePLAN(List<string> glide_noList)
        {
            // Comparing glide_no with the array turns the list into a single condition matching
            // any of the given numbers, so one Edit call marks them all.
            Expression exp = PLAN.glide_no == glide_noList.ToArray();

            // Soft delete: rows stay in the table with DELETE_FLAG "1" and drop out of the list,
            // sum and report queries that require "0".
            return exp.Edit<PLAN>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="glide_no"></param>
        /// <returns></returns>
        public int RemovePLAN(int glide_no)
        {
            // Single-row form of the batch removal; matching on glide_no without a delete_flag
            // condition means removing an already removed row just sets "1" again.
            Expression exp = PLAN.glide_no == glide_no;

            return exp.Edit<PLAN>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据论证ID获取计划列表 专用预提、暂估
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetPLANByCID_YT(int contract_id, string source_flag)
        {
            // Every text value placed in the SQL goes through EscapeSqlText and the ids are ints,
            // so the string format cannot break out of the quoted literal. PLAN_SUM is the cost
            // line's remaining balance with this row's own amount added back: plan_sum 1000,
            // use_sum 300, active_sum 200 and curr_plan_sum 150 give 1000 - 300 - 200 + 150 = 650.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   t3.yt_display_id|| ' ' || c.plan_name||'-'||t3.yt_name as plan_name,
                                                   (b.plan_sum - b.use_sum - b.active_sum +
                                                   a.curr_plan_sum) PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c,bas_yt_account t3
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and b.yt_id = t3.yt_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                                and a.source_flag='{1}'
                                            ", contract_id, EscapeSqlText(source_flag));

            // GetDataSet returns a DataSet and only its first table is used; the joins are inner
            // joins, so a plan row whose cost line or account is missing or whose cost line is
            // deleted is left out.
            return new CommonDAL().GetDataSet(sql).Tables[0];

        }

        /// <summary>
        /// 根据论证ID获取计划列表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetPLANByCID(int contract_id, string source_flag)
        {
            // Same shape as GetPLANByCID_YT without the bas_yt_account join, so plan_name is the
            // plan display id and name, and PLAN_SUM again adds the row's own curr_plan_sum back
            // onto the remaining balance.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   c.plan_display_id||' '||c.plan_name plan_name,
                                                   (b.plan_sum - b.use_sum - b.active_sum +
                                                   a.curr_plan_sum) PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                                and a.source_flag='{1}'
                                            ", contract_id, EscapeSqlText(source_flag));

            // The caller gets an empty table, not an exception, when no live rows match the
            // contract and source_flag.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Picks one of two queries by whether the project type has live bas_yt_account rows; both
        /// return glide_no, contract_id, pro_plan_id, curr_plan_sum and a plan sum, but the column
        /// names differ between the two.
        /// </summary>
        public DataTable GetPlanByCID_new(int contract_id, string source_flag, int obj_id)
        {
            // obj_id is an int, so formatting it into the SQL is direct; this lookup only decides
            // which query shape to use and its rows are not returned.
            string src_tb = string.Format("select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt_tb = new CommonDAL().GetDataSet(src_tb).Tables[0];
            string sql = "";
        
            // Any live bas_yt_account row for this obj_id selects the detailed query; an empty
            // result falls through to the simpler account query.
            if (dt_tb != null && dt_tb.Rows.Count > 0)
            {
            	// Joins through pro_contract_plan_account b, so pro_plan_id points at b.id here.
            	// Subquery g pulls the text between the full-width colon and ' 类型' out of each
            	// cost_expect_flow remark and treats it as a glide_no: for remark 'X：57 类型Y' the
            	// colon is at position 2 and ' 类型' at 5, so substr(remark, 3, 5 - 2 - 1) gives
            	// '57'. The outer join (+) keeps plan rows with no matching remark, and nvl turns
            	// their EXCEPT_SUM into 0.
            	sql = string.Format(@"select a.glide_no,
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
                                               and a.source_flag='{1}' ", contract_id, EscapeSqlText(source_flag));
            }
            else
            {
                // Fallback when the project type has no live bas_yt_account rows: plan_name joins
                // display id and account name, and PLAN_SUM is b.plan_sum as stored, with no
                // subtraction of used or active amounts.
                sql = string.Format(@"select a.glide_no,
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
                                               and a.source_flag='{1}' ", contract_id, EscapeSqlText(source_flag));
            }
            // The returned table has columns ACCOUNT_DISPLAY_ID, ACCOUNT_NAME and EXCEPT_SUM only
            // when the detailed branch ran, so callers must not assume a fixed set of columns.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据论证ID获取计划列表(包含后预估金额）
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="obj_id">项目类型</param>
        /// <returns></returns>
        public DataTable GetPlanECByCID_new(int contract_id, string source_flag, int obj_id)
        {
            // Same branch test as GetPlanByCID_new, looking up live bas_yt_account rows for the
            // project type.
            string src_tb = string.Format("select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt_tb = new CommonDAL().GetDataSet(src_tb).Tables[0];
            string sql = "";
            // A non-null table with at least one row selects the detailed query.
            if (dt_tb != null && dt_tb.Rows.Count > 0)
            {
                // Uses the same joins and outer-joined remark subquery as GetPlanByCID_new but
                // selects only a combined PLAN_NAME and curr_plan_sum; the g join still decides
                // nothing about which plan rows appear, because it is an outer join.
                sql = string.Format(@"select --a.glide_no,
                                                   --a.contract_id,
                                                   --a.pro_plan_id,
                                                   --d.plan_name,
                                                   --c.yt_display_id ACCOUNT_DISPLAY_ID,
                                                   c.yt_display_id||' '||f.account_name ||'-'||c.yt_name PLAN_NAME,
                                                   --b.plan_sum,
                                                   a.curr_plan_sum
                                                   --nvl(g.curr_sum,0) EXCEPT_SUM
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
                                               and a.source_flag='{1}' ", contract_id, EscapeSqlText(source_flag));
            }
            else
            {
                // Two-column fallback: display id with account name as plan_name, and
                // curr_plan_sum, for project types without live bas_yt_account rows.
                sql = string.Format(@"select --a.glide_no,
                                                   --a.contract_id,
                                                   --a.pro_plan_id,
                                                   c.account_display_id||' '||c.account_name plan_name,
                                                   --b.plan_sum PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_contract_plan_account b, bas_cost_account c
                                             where a.pro_plan_id = b.id
                                               and b.account_id = c.account_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                               and a.source_flag='{1}' ", contract_id, EscapeSqlText(source_flag));
            }
            // Both branches return plan_name and curr_plan_sum, so this result has the same two
            // columns whichever query ran.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        
        /// <summary>
        ///  根据费用审批ID获取计划列表
        /// </summary>
        /// <param name="fee_approval_id"></param>
        /// <returns></returns>
        public DataTable GetPLANByFID(int fee_approval_id, string source_flag)
        {
            // Same query as GetPLANByCID but filtered on fee_approval_id instead of contract_id,
            // and also returns fee_approval_id; PLAN_SUM again adds the row's own curr_plan_sum
            // back onto the remaining balance.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.fee_approval_id,
                                                   a.pro_plan_id,
                                                   c.plan_display_id||' '||c.plan_name plan_name,
                                                   (b.plan_sum - b.use_sum - b.active_sum +
                                                   a.curr_plan_sum) PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.fee_approval_id= {0}
                                                and a.source_flag='{1}'
                                            ", fee_approval_id, EscapeSqlText(source_flag));

            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 根据论证ID获取计划列表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <returns></returns>
        public DataTable GetPLANByCID2(int contract_id, string source_flag)
        {
            // Differs from GetPLANByCID in PLAN_SUM, which here is the bare remaining balance
            // without adding curr_plan_sum back: plan_sum 1000, use_sum 300 and active_sum 200
            // give 500, whatever this row holds.
            string sql = string.Format(@"select a.glide_no,
                                                   a.contract_id,
                                                   a.pro_plan_id,
                                                   c.plan_name,
                                                   (b.plan_sum - b.use_sum - b.active_sum) PLAN_SUM,
                                                   a.curr_plan_sum
                                              from contract_plan a, pro_cost_plan b, bas_plan c
                                             where a.pro_plan_id = b.glide_no
                                               and b.plan_id = c.plan_id
                                               and a.delete_flag = '0'
                                               and b.delete_flag = '0'
                                               and a.contract_id= {0}
                                                and a.source_flag='{1}'
                                            ", contract_id, EscapeSqlText(source_flag));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 通过论证ID、source_flag 删除计划列表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public int RemovePLANByCID(int contract_id, string source_flag)
        {
            // Branches on source_flag to choose the parent table: "0" resets INFO rows, "1"
            // CONTACT_FLOW rows, "3" FEE_APPROVAL_FLOW rows, and any other value, including "2"
            // and null, FEE_CONFIRM_FLOW rows.
            if (source_flag == "0")
            {
                Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag;

                exp.Edit<PLAN>(o =>
                 {
                     o.DELETE_FLAG = "1";
                 });
                // After the plan rows are marked deleted, contract INFO rows whose k2_flag is "2"
                // get GH_FLAG "1" and keep K2_FLAG "2"; the count from this second Edit is the
                // method's return value, and the count of removed plan rows is discarded.
                Expression exp2 = INFO.contract_id == contract_id & INFO.k2_flag == "2";

                return exp2.Edit<INFO>(o =>
                 {
                     o.GH_FLAG = "1";
                     o.K2_FLAG = "2";

                 });


            }
            else if (source_flag == "1")
            {
                // For source_flag "1" the plan rows are still matched on contract_id, which here
                // holds the CONTACT_FLOW contact_id.
                Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag;

                exp.Edit<PLAN>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
                // Matches CONTACT_FLOW rows whose contact_id equals the id passed in, then sets
                // GH_FLAG "1" and K2_FLAG "2" on them.
                Expression exp2 = CONTACT_FLOW.contact_id == contract_id & INFO.k2_flag == "2";

                return exp2.Edit<CONTACT_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "2";

                });

            }
            else if (source_flag == "3")
            {
                // For source_flag "3" the plan rows are matched on fee_approval_id, not
                // contract_id, so the id passed in is treated as a fee approval id.
                Expression exp = PLAN.fee_approval_id == contract_id & PLAN.source_flag == source_flag;

                exp.Edit<PLAN>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
                // Sets GH_FLAG "1" and K2_FLAG "2" on the FEE_APPROVAL_FLOW rows for that fee
                // approval id.
                Expression exp2 = FEE_APPROVAL_FLOW.fee_approval_id == contract_id & INFO.k2_flag == "2";

                return exp2.Edit<FEE_APPROVAL_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "2";
                });

            }
            else
            {
                // Fallback branch: plan rows are matched on contract_id with the given
                // source_flag, and that id is then used as a fee_confirm_id.
                Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag;

                exp.Edit<PLAN>(o =>
                {
                    o.DELETE_FLAG = "1";
                });
                // Sets GH_FLAG "1" and K2_FLAG "2" on the FEE_CONFIRM_FLOW rows for that id.
                Expression exp2 = FEE_CONFIRM_FLOW.fee_confirm_id == contract_id & INFO.k2_flag == "2";

                return exp2.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "2";
                });

            }

        }

        /// <summary>
        /// 通过论证ID ，source_flag，pro_plan_id 删除计划列表
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <param name="pro_plan_id"></param>
        /// <returns></returns>
        public int RemovePLANByCID(int contract_id, string source_flag, int pro_plan_id)
        {
            // Narrower removal that targets a single cost plan line under one parent and
            // source_flag; unlike the two-argument overload it always matches on contract_id,
            // including for source_flag "3".
            Expression exp = PLAN.contract_id == contract_id & PLAN.source_flag == source_flag & PLAN.pro_plan_id == pro_plan_id;

            // The count of removed plan rows is discarded; the method returns the count from the
            // parent update below.
            exp.Edit<PLAN>(o =>
            {
                o.DELETE_FLAG = "1";
            });
            // Uses the same source_flag to parent-table mapping as the two-argument overload, but
            // selects parent rows whose k2_flag is not "2" and sets K2_FLAG to "0" instead of "2".
            if (source_flag == "0")
            {
                // Matches INFO rows for the contract whose k2_flag differs from "2", so rows
                // already at "2" are left as they are.
                Expression exp2 = INFO.contract_id == contract_id & INFO.k2_flag != "2";

                // GH_FLAG "1" and K2_FLAG "0" are written together, so a partial removal resets
                // the parent's K2 state to "0".
                return exp2.Edit<INFO>(o =>
                 {
                     o.GH_FLAG = "1";
                     o.K2_FLAG = "0";

                 });
            }
            else if (source_flag == "1")
            {
                Expression exp2 = CONTACT_FLOW.contact_id == contract_id & INFO.k2_flag != "2";

                return exp2.Edit<CONTACT_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "0";
                });
            }
            else if (source_flag == "3")
            {
                Expression exp2 = FEE_APPROVAL_FLOW.fee_approval_id == contract_id & INFO.k2_flag != "2";

                return exp2.Edit<FEE_APPROVAL_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "0";
                });

            }
            else
            {
                Expression exp2 = FEE_CONFIRM_FLOW.fee_confirm_id == contract_id & INFO.k2_flag != "2";

                return exp2.Edit<FEE_CONFIRM_FLOW>(o =>
                {
                    o.GH_FLAG = "1";
                    o.K2_FLAG = "0";
                });

            }


        }

        /// <summary>
        /// Lists the live source_flag "0" rows of one contract with their account and
        /// bas_yt_account names; pro_plan_id is returned as prj_plan_id and curr_plan_sum as
        /// change_sum.
        /// </summary>
        public DataTable GetPLAN_K2ByID_YT(int id)
        {
            // Requires delete_flag 0 on all four tables, so a plan row disappears from this list
            // if its account line, cost account or bas_yt_account entry is deleted, even though
            // the plan row itself is live.
            string sql = string.Format(@"select t1.glide_no,t1.contract_id,t1.pro_plan_id prj_plan_id,
                                                   t1.curr_plan_sum change_sum,
                                                   c.account_name||'-'||d.yt_name as plan_name                                                   
                                                From contract_plan t1,pro_contract_plan_account b,bas_cost_account c,bas_yt_account d
                                                where t1.pro_plan_id = b.id
                                                   and b.account_id = d.yt_id
                                                   and d.account_id = c.account_id
                                                   and t1.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0
                                                   and t1.source_flag = '0'
                                                   and t1.contract_id = {0}", id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Two-column form of GetPLAN_K2ByID_YT, returning only change_sum and plan_name with the
        /// same joins and filters.
        /// </summary>
        public DataTable GetPLAN_ECByID_YT(int id)
        {
            string sql = string.Format(@"select t1.curr_plan_sum change_sum,
                                                   c.account_name||'-'||d.yt_name as plan_name                                                   
                                                From contract_plan t1,pro_contract_plan_account b,bas_cost_account c,bas_yt_account d
                                                where t1.pro_plan_id = b.id
                                                   and b.account_id = d.yt_id
                                                   and d.account_id = c.account_id
                                                   and t1.delete_flag = 0 and b.delete_flag = 0 and c.delete_flag = 0 and d.delete_flag = 0
                                                   and t1.source_flag = '0'
                                                   and t1.contract_id = {0}", id);
            // Row count and order match GetPLAN_K2ByID_YT for the same id, because the FROM and
            // WHERE clauses are identical.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// Non-bas_yt_account form: joins to pro_cost_plan by glide_no and takes plan_name from
        /// bas_plan, with the same prj_plan_id and change_sum aliases as the _YT variant.
        /// </summary>
        public DataTable GetPLAN_K2ByID(int id)
        {
            string sql = string.Format(@"select t1.glide_no,t1.contract_id,t1.pro_plan_id prj_plan_id,
                                                   t2.plan_name,
                                                   t1.curr_plan_sum change_sum
                                              from contract_plan t1, bas_plan t2, pro_cost_plan t3
                                             where t1.pro_plan_id = t3.glide_no
                                               and t2.plan_id = t3.plan_id
                                               and t1.source_flag = '0'
                                               and t1.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.contract_id = {0}
                                            ", id);
            // Returns the live source_flag "0" rows of the contract whose cost plan line is also
            // live; bas_plan rows are not filtered on delete_flag here.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// Two-column form of GetPLAN_K2ByID, with the same joins and filters, returning plan_name
        /// and change_sum.
        /// </summary>
        public DataTable GetPLAN_ECByID(int id)
        {
            string sql = string.Format(@"select t2.plan_name,
                                                   t1.curr_plan_sum change_sum
                                              from contract_plan t1, bas_plan t2, pro_cost_plan t3
                                             where t1.pro_plan_id = t3.glide_no
                                               and t2.plan_id = t3.plan_id
                                               and t1.source_flag = '0'
                                               and t1.delete_flag = '0'
                                               and t3.delete_flag = '0'
                                               and t1.contract_id = {0}
                                            ", id);
            // Empty table when the contract has no live source_flag "0" rows.
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 通过各种id获取到科目明细列表,用于财务记账
        /// </summary>
        /// <param name="contract_id">编号id</param>
        /// <param name="type">0,根据论证ID获取计划列表</param>
        /// <param name="type">1，根据变更ID获取计划列表</param>
        /// <param name="type">2，根据合同ID获取计划列表</param>
        /// <param name="type">3，根据价款明细ID获取计划列表</param>
        /// <returns></returns>

        public DataTable GetPLANByCTID(int contract_id, int type)
        {
            string sql = string.Empty;
            // Each branch groups live plan rows by cost account and sums curr_plan_sum, with nvl
            // treating a null amount as 0; for example, amounts 100, null and 40 on one account
            // give plan_sum 140.
            if (type == 0)
            {
                sql = string.Format(@"select b.account_id,
                                               c.account_display_id,
                                               c.account_name,
                                               sum(nvl(a.curr_plan_sum, 0)) plan_sum
                                          from contract_plan a, pro_cost_plan b, bas_cost_account c
                                         where a.pro_plan_id = b.glide_no
                                           and b.account_id = c.account_id
                                           and a.delete_flag = '0'
                                           and b.delete_Flag = '0'
                                           and a.source_flag = '0'
                                           and a.contract_id = {0}
                                         group by b.account_id, c.account_display_id, c.account_name
                                            ", contract_id);
            }
            // Type 1 reaches plan rows through contract_info, summing source_flag "0" rows of
            // every live contract whose main_contract_id is the id given.
            if (type == 1)
            {
                sql = string.Format(@"select b.account_id,
                                               c.account_display_id,
                                               c.account_name,
                                               sum(nvl(a.curr_plan_sum, 0)) plan_sum
                                          from contract_plan    a,
                                               pro_cost_plan    b,
                                               bas_cost_account c,
                                               contract_info    d
                                         where a.pro_plan_id = b.glide_no
                                           and b.account_id = c.account_id
                                           and a.contract_id = d.contract_id
                                           and a.delete_flag = '0'
                                           and b.delete_Flag = '0'
                                           and a.source_flag = '0'
                                           and d.delete_flag = '0'
                                           and d.main_contract_id = {0}
                                         group by b.account_id, c.account_display_id, c.account_name
                                            ", contract_id);
            }
            // Type 2 sums source_flag "1" rows whose contract_id is a contact_id in
            // contract_contact_flow belonging to the given contract.
            if (type == 2)
            {
                sql = string.Format(@"select b.account_id,
                                               c.account_display_id,
                                               c.account_name,
                                               sum(nvl(a.curr_plan_sum, 0)) plan_sum
                                          from contract_plan         a,
                                               pro_cost_plan         b,
                                               bas_cost_account      c,
                                               contract_contact_flow d
                                         where a.pro_plan_id = b.glide_no
                                           and b.account_id = c.account_id
                                           and a.contract_id = d.contact_id
                                           and a.delete_flag = '0'
                                           and b.delete_Flag = '0'
                                           and a.source_flag = '1'
                                           and d.contract_id = {0}
                                         group by b.account_id, c.account_display_id, c.account_name
                                            ", contract_id);
            }
            // Type 3 goes two steps, from contract_fee_confirm_flow through contract_contact_flow
            // to the contract, summing source_flag "2" rows whose contract_id holds a
            // fee_confirm_id.
            if (type == 3)
            {
                sql = string.Format(@"select b.account_id,
                                               c.account_display_id,
                                               c.account_name,
                                               sum(nvl(a.curr_plan_sum, 0)) plan_sum
                                          from contract_plan             a,
                                               pro_cost_plan             b,
                                               bas_cost_account          c,
                                               contract_fee_confirm_flow d,
                                               contract_contact_flow     e
                                         where a.pro_plan_id = b.glide_no
                                           and b.account_id = c.account_id
                                           and a.contract_id = d.fee_confirm_id
                                           and d.contact_id = e.contact_id
                                           and a.delete_flag = '0'
                                           and b.delete_Flag = '0'
                                           and a.source_flag = '2'
                                           and e.contract_id = {0}
                                         group by b.account_id, c.account_display_id, c.account_name
                                            ", contract_id);
            }
            // The branches are separate if statements, but type holds one value, so at most one of
            // them sets sql.
            return new CommonDAL().GetDataSet(sql).Tables[0];

        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal: "a'b"
            // becomes "a''b". A null value becomes an empty string, so the query compares against
            // '' instead of failing on null.
            return (value ?? string.Empty).Replace("'", "''");
        }
        #endregion
    }
}
