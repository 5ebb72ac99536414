/*
 * Maintains a project's contract plan. This covers amounts per plan item (pro_cost_contract_plan),
 * the plan items themselves (bas_cost_contract_plan, whose par_id is a cost account), and each
 * account's unplanned balance (except_sum in pro_cost_target_detail). Reads are built from two SQL
 * fragments: KmSql gives account rows typed 'km' and HySql gives item rows typed 'hy'. Both share
 * one column list, so they can be unioned, nested and filtered. Writes run in DALTransaction.Run.
 * Amount rows are never edited in place: old rows get delete_flag '1' and new rows are inserted
 * with a fresh sequence ID.
 */
using CostSys.Business.Entities.PRO;
using CostSys.Common.Utility.Helper;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.PRO
{
    /// <summary>
    /// 项目行业规划（合约规划）维护：PRO_COST_CONTRACT_PLAN（项目规划金额）、BAS_COST_CONTRACT_PLAN（规划项，PAR_ID 为成本科目）、
    /// PRO_COST_TARGET_DETAIL（科目目标成本，EXCEPT_SUM 为科目下未规划余额）
    /// </summary>
    public class COST_CONTRACT_PLANDAL
    {
        public COST_CONTRACT_PLANDAL()
        {
            // Prepares the shared connection on construction, before any query or write below.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取P_PLAN_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sql = "select S_PRO_COST_CONTRACT_PLAN.NEXTVAL from dual";
            // NEXTVAL is parsed to an int through its decimal text. A value above int.MaxValue
            // makes int.Parse throw.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取规划项PLAN_DETAIL_ID
        /// </summary>
        /// <returns></returns>
        public int GetSequence_Detail()
        {
            // This is a separate sequence for plan item IDs. CreateHYGHWH draws one here and
            // another through InsertSql for the amount row.
            string sql = "select S_BAS_COST_CONTRACT_PLAN.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 项目的规划金额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLANByOID_DT(int obj_id)
        {
            // This is a plain join, so only items with an undeleted project amount appear.
            // plan_fee is repeated as cost_sum, and every row is typed 'hy'.
            string sql = string.Format(@"select t.p_plan_id,t.obj_id,t.plan_detail_id,t.delete_flag,t.oper_id,t.oper_time,t.plan_fee,t.plan_fee cost_sum,
                                                t1.par_id,t1.plan_id,t2.plan_name,t1.plan_detail_display_id,t1.plan_detail_name,'hy' type
                                         from pro_cost_contract_plan t,bas_cost_contract_plan t1,bas_cost_contract_plan_main t2
                                         where t.plan_detail_id = t1.plan_detail_id and t1.plan_id = t2.plan_id
                                           and t.delete_flag = 0 and t.obj_id = {0}
                                         order by t1.plan_detail_display_id", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 某规划版本在项目下的规划项及金额
        /// </summary>
        /// <param name="plan_id"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLANByID(int plan_id, int obj_id)
        {
            // Starts from all undeleted items of one plan version and outer-joins the project's
            // live amounts. Items with no amount still appear, with p_plan_id null and plan_fee
            // and cost_sum 0. obj_id is emitted as a constant because unmatched rows have no
            // t.obj_id.
            string sql = string.Format(@"select t.p_plan_id,{1} obj_id,t1.plan_detail_id,t1.par_id,t1.plan_id,t2.plan_name,t1.plan_detail_display_id,
                                                t1.plan_detail_name,nvl(t.plan_fee,0) plan_fee,nvl(t.plan_fee,0) cost_sum,t1.type
                                         from bas_cost_contract_plan t1,bas_cost_contract_plan_main t2,
                                              (select * from pro_cost_contract_plan where delete_flag = 0 and obj_id = {1}) t
                                         where t1.plan_id = t2.plan_id and t1.plan_detail_id = t.plan_detail_id(+)
                                           and t1.delete_flag = 0 and t1.plan_id = {0}
                                         order by t1.plan_detail_display_id", plan_id, obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 规划维护列表：科目(km) + 规划项(hy)
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLAN(int obj_id)
        {
            // Both fragments yield the same eleven columns in the same order, which union all
            // needs. Sorting by display code mixes account rows and item rows in one sequence.
            string sql = KmSql(obj_id) + " union all " + HySql(obj_id) + " order by plan_detail_display_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 规划动态成本
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLAN_DTCB(int obj_id)
        {
            // Contract plan rows with source_flag '1' sum into ht_sum; all other rows sum into
            // bg_sum. wht_sum is the uncovered plan amount, floored at 0, and dtcb adds all three.
            // With plan_fee 1000, ht 600 and bg 100, wht is 300 and dtcb 1000. With ht 900 and bg
            // 300, wht is 0 and dtcb 1200. HySql returns plan_detail_id as text, hence the
            // to_number. The outer join keeps items without contracts at 0.
            string sql = string.Format(@"select h.*,nvl(c.ht_sum,0) ht_sum,nvl(c.bg_sum,0) sjbgqz_sum,
                                                greatest(h.plan_fee - nvl(c.ht_sum,0) - nvl(c.bg_sum,0),0) wht_sum,
                                                nvl(c.ht_sum,0) + nvl(c.bg_sum,0) + greatest(h.plan_fee - nvl(c.ht_sum,0) - nvl(c.bg_sum,0),0) dtcb
                                         from ({0}) h,
                                              (select p.pro_plan_id,
                                                      sum(decode(p.source_flag,'1',p.curr_plan_sum,0)) ht_sum,
                                                      sum(decode(p.source_flag,'1',0,p.curr_plan_sum)) bg_sum
                                               from contract_plan p,contract_info i
                                               where p.contract_id = i.contract_id and p.delete_flag = 0 and i.delete_flag = 0 and i.obj_id = {1}
                                               group by p.pro_plan_id) c
                                         where to_number(h.plan_detail_id) = c.pro_plan_id(+)
                                         order by h.plan_detail_display_id", HySql(obj_id), obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 按规划项名称查询
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_name"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLANByHY(int obj_id, string plan_detail_name)
        {
            string sql = "select * from (" + HySql(obj_id) + ") h";
            // A null or empty name adds no filter, so every plan item of the project is returned.
            if (!string.IsNullOrEmpty(plan_detail_name))
            {
                // HySql's plan_detail_name is the code, a space, then the name, so the text can
                // match either part.
                sql += string.Format(" where h.plan_detail_name like '%{0}%'", EscapeSqlText(plan_detail_name));
            }
            sql += " order by h.plan_detail_display_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 项目的分摊业态
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetFTLstByOBJ_ID(string obj_id)
        {
            // obj_id is a string here and is compared inside quotes.
            string sql = string.Format(@"select * from bas_yt_account where delete_flag = 0 and obj_id = '{0}' order by yt_id", EscapeSqlText(obj_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 规划项在科目业态上的已分摊金额
        /// </summary>
        /// <param name="par_id">规划项或科目（PLAN_DETAIL_ID）</param>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id">行类型（TYPE：hy/km）</param>
        /// <returns></returns>
        public DataTable GetFTLstByHYGH(string par_id, string obj_id, string plan_detail_id)
        {
            // Sums contract apportionments per yt_id for contract plan rows whose pro_plan_id
            // equals par_id. These sums are outer-joined to the project's yt accounts whose
            // account_id is also par_id, so a yt row with nothing apportioned shows 0.
            string sql = string.Format(@"select y.yt_id,y.delete_flag,y.yt_display_id,y.yt_name,y.account_id,y.oper_id,y.oper_time,y.obj_id,
                                                y.cost_sum,y.change_sum,y.remark,y.source_type,y.par_id,nvl(f.apportion_sum,0) apportion_sum
                                         from bas_yt_account y,
                                              (select a.yt_id,sum(a.apportion_sum) apportion_sum
                                               from contract_plan_apportion a,contract_plan p
                                               where a.glide_no = p.glide_no and a.delete_flag = 0 and p.delete_flag = 0 and p.pro_plan_id = '{0}'
                                               group by a.yt_id) f
                                         where y.yt_id = f.yt_id(+) and y.delete_flag = 0 and y.obj_id = '{1}' and y.account_id = '{0}'
                                         order by y.yt_id", EscapeSqlText(par_id), EscapeSqlText(obj_id), EscapeSqlText(plan_detail_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 可供合同选用的规划项
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLAN_HT(int obj_id)
        {
            // These are the same rows as the hy half of GetCOST_CONTRACT_PLAN, with no account
            // rows.
            string sql = HySql(obj_id) + " order by plan_detail_display_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 科目下可供合同选用的规划项
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id">科目</param>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLAN_HTBYKM(int obj_id, string plan_detail_id)
        {
            // HySql returns par_id as text, so the account ID is compared as a quoted string.
            string sql = string.Format("select * from ({0}) h where h.par_id = '{1}' order by h.plan_detail_display_id", HySql(obj_id), EscapeSqlText(plan_detail_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 科目下同名规划项（重名校验）
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="account_id"></param>
        /// <param name="plan_detail_name"></param>
        /// <returns></returns>
        public DataTable GetHYGHWHByHYMC(int obj_id, int account_id, string plan_detail_name)
        {
            // Both the amount row and the plan item must be undeleted. An empty table means no
            // item of that name exists under the account in this project.
            string sql = string.Format(@"select t.* from pro_cost_contract_plan t,bas_cost_contract_plan t1
                                         where t.plan_detail_id = t1.plan_detail_id and t.delete_flag = 0 and t1.delete_flag = 0
                                           and t.obj_id = {0} and t1.par_id = {1} and t1.plan_detail_name = '{2}'",
                                         obj_id, account_id, EscapeSqlText(plan_detail_name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 批量插入项目规划金额
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public int InsertCOST_CONTRACT_PLAN(List<COST_CONTRACT_PLANEntity> lst)
        {
            return DALTransaction.Run(t =>
            {
                int ret = 0;
                foreach (COST_CONTRACT_PLANEntity item in lst)
                {
                    // Stops at the first failed insert and returns -1 instead of a count. An empty
                    // list returns 0.
                    if (!t.Exec(InsertSql(item.OBJ_ID, item.PLAN_DETAIL_ID, item.PAR_ID, item.PLAN_FEE, item.OPER_ID))) return -1;
                    ret++;
                }
                return ret;
            });
        }

        /// <summary>
        /// 删除项目全部规划金额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int deleteCOST_CONTRACT_PLAN(int obj_id)
        {
            // Soft-deletes every amount row of the project. The result of ExeSQLOperate is passed
            // back.
            string sql = string.Format("update pro_cost_contract_plan set delete_flag = '1' where obj_id = {0}", obj_id);
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 新增规划项：hy 行（PLAN_DETAIL_NAME 为“编码|名称”）新建规划项及金额，km 行更新科目未规划余额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public int CreateHYGHWH(int obj_id, List<HYGHWHEntity> lst)
        {
            return SaveHYGHWH(obj_id, lst, (t, item) =>
            {
                // The name text holds 'code|name'. 'A01|Steel' gives code 'A01' and name 'Steel'.
                // Without a '|', 'Steel' serves as both code and name, and null becomes '' for
                // both.
                string[] name = (item.PLAN_DETAIL_NAME ?? "").Split('|');
                // The item ID is drawn once so the same value links the item insert and the amount
                // insert.
                int detail_id = GetSequence_Detail();
                // plan_id is taken from one row (rownum = 1) of the plan versions with statue 0
                // and delete_flag 0. If none matches, the select yields nothing and no item row is
                // inserted. oper_id is fixed at 0, and oper_time is local time as yyyyMMddHHmmss.
                string sql = string.Format(@"insert into bas_cost_contract_plan(plan_detail_id, plan_id, par_id, plan_detail_display_id, plan_detail_name,
                                                    contract_type, type, delete_flag, oper_id, oper_time)
                                             select {0}, plan_id, {1}, '{2}', '{3}', '{4}', 'hy', '0', 0, '{5}'
                                             from bas_cost_contract_plan_main where statue = 0 and delete_flag = 0 and rownum = 1",
                                             detail_id, ToNumber(item.PAR_ID), EscapeSqlText(name[0]), EscapeSqlText(name.Length > 1 ? name[1] : name[0]),
                                             EscapeSqlText(item.CONTRACT_TYPE), System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                t.Exec(sql);
                // The amount row for the new item: PAR_ID becomes account_id through ToNumber and
                // int.Parse, and COST_SUM becomes plan_fee.
                t.Exec(InsertSql(obj_id, detail_id, int.Parse(ToNumber(item.PAR_ID)), item.COST_SUM, 0));
            });
        }

        /// <summary>
        /// 修改规划项编码、名称，km 行更新科目未规划余额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id">规划项编码</param>
        /// <param name="plan_name">规划项名称</param>
        /// <param name="plan">规划项</param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public int UpdateHYGHWH(int obj_id, string plan_detail_id, string plan_name, CostSys.Business.Entities.BAS.COST_CONTRACT_PLANEntity plan, List<HYGHWHEntity> lst)
        {
            return DALTransaction.Run(t =>
            {
                int ret = 0;
                // A null plan skips the rename, and only the balance rows in lst are written.
                if (plan != null)
                {
                    string sql = string.Format("update bas_cost_contract_plan set plan_detail_display_id = '{1}', plan_detail_name = '{2}' where plan_detail_id = {0}",
                                               plan.PLAN_DETAIL_ID, EscapeSqlText(plan_detail_id), EscapeSqlText(plan_name));
                    if (!t.Exec(sql)) return -1;
                    ret++;
                }
                foreach (HYGHWHEntity item in lst)
                {
                    // Every row in lst is written as an account balance here, whatever its TYPE.
                    // The first failure returns -1.
                    if (!t.Exec(ExceptSql(obj_id, item))) return -1;
                    ret++;
                }
                return ret;
            });
        }

        /// <summary>
        /// 导入规划：hy 行按规划项写入金额（无则新增），km 行更新科目未规划余额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_id"></param>
        /// <param name="oper_id"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public int ImportHYGHWH(int obj_id, int plan_id, int oper_id, List<HYGHWHEntity> lst)
        {
            return SaveHYGHWH(obj_id, lst, (t, item) =>
            {
                // Marks any live amount for this item deleted before inserting the new one, so
                // importing the same item again replaces its amount instead of adding a second
                // row.
                string sql = string.Format("update pro_cost_contract_plan set delete_flag = '1' where obj_id = {0} and plan_detail_id = {1}", obj_id, ToNumber(item.PLAN_DETAIL_ID));
                t.Exec(sql);
                // The new row takes oper_id from the caller and uses PAR_ID as account_id.
                t.Exec(InsertSql(obj_id, int.Parse(ToNumber(item.PLAN_DETAIL_ID)), int.Parse(ToNumber(item.PAR_ID)), item.COST_SUM, oper_id));
            });
        }

        /// <summary>
        /// 删除规划项金额，金额退回科目未规划余额
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="plan_detail_id"></param>
        /// <param name="account_id"></param>
        /// <param name="cost_sum"></param>
        /// <returns></returns>
        public int DeleteHYGHWH(int obj_id, int plan_detail_id, int account_id, double cost_sum)
        {
            return DALTransaction.Run(t =>
            {
                // Soft-deletes the item's amount row for this project.
                t.Exec(string.Format("update pro_cost_contract_plan set delete_flag = '1' where obj_id = {0} and plan_detail_id = {1}", obj_id, plan_detail_id));
                // Gives cost_sum back to the account's unplanned balance, with nvl counting a null
                // balance as 0. An except_sum of 3000 plus 500 becomes 3500.
                t.Exec(string.Format("update pro_cost_target_detail set except_sum = nvl(except_sum,0) + {2} where obj_id = {0} and account_id = {1}", obj_id, account_id, cost_sum));
                return 2;
            });
        }

        /// <summary>
        /// 逐级重算上级科目的未规划余额（= 下级科目余额之和），在调用方事务内执行
        /// </summary>
        /// <param name="h">已更新的科目（PAR_ID）</param>
        /// <param name="lstCT">项目科目目标成本（PLAN_DETAIL_ID 科目、PAR_ID 上级科目）</param>
        /// <param name="oo"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public bool UpdateParExcept(HYGHWHEntity h, List<HYGHWHEntity> lstCT, OracleOperator oo, int obj_id)
        {
            string error = "";
            // Finds the lstCT entry for the account h belongs to, by matching h.PAR_ID to
            // PLAN_DETAIL_ID. If no entry is found, the loop never runs and true is returned.
            HYGHWHEntity cur = lstCT.Where(p => p.PLAN_DETAIL_ID == h.PAR_ID).FirstOrDefault();
            int guard = 0;
            // The loop climbs while the current account's parent is neither empty nor '0'. guard
            // allows at most 100 steps, so a cycle in lstCT cannot loop forever. Example: h.PAR_ID
            // is '12' and the entries are 12→5, 5→1, 1→0. Account 5 is recomputed first, then
            // account 1, and the walk stops at 1's parent '0'.
            while (cur != null && !string.IsNullOrEmpty(cur.PAR_ID) && cur.PAR_ID != "0" && guard++ < 100)
            {
                // The parent's except_sum becomes the sum of except_sum over this project's
                // accounts whose account_par_id is that parent, or 0 if there are none.
                string sql = string.Format(@"update pro_cost_target_detail set except_sum =
                                                    (select nvl(sum(d.except_sum),0) from pro_cost_target_detail d,bas_cost_account b
                                                     where d.account_id = b.account_id and d.obj_id = {0} and b.account_par_id = {1})
                                             where obj_id = {0} and account_id = {1}", obj_id, ToNumber(cur.PAR_ID));
                OracleOperator.ExecuteNonQuery(oo, sql, ref error);
                // ExecuteNonQuery fills error through ref. Any text there ends the walk with
                // false, and the higher levels are not recomputed.
                if (!string.IsNullOrEmpty(error)) return false;
                string par = cur.PAR_ID;
                // Moves cur up one level, to the entry of the parent just recomputed.
                cur = lstCT.Where(p => p.PLAN_DETAIL_ID == par).FirstOrDefault();
            }
            return true;
        }

        /// <summary>
        /// 逐行保存（一个事务）：hy 行由 saveHy 写入，km 行更新科目未规划余额；返回行数，失败 -1
        /// </summary>
        private static int SaveHYGHWH(int obj_id, List<HYGHWHEntity> lst, System.Action<DALTransaction, HYGHWHEntity> saveHy)
        {
            return DALTransaction.Run(t =>
            {
                int ret = 0;
                foreach (HYGHWHEntity item in lst)
                {
                    // TYPE 'hy' rows go to saveHy. Every other value, null included, is written as
                    // an account balance through ExceptSql.
                    if (item.TYPE == "hy")
                    {
                        saveHy(t, item);
                    }
                    else
                    {
                        t.Exec(ExceptSql(obj_id, item));
                    }
                    // Failure is read from t.Error after each row, so an error in any statement
                    // inside saveHy also ends the loop with -1.
                    if (!string.IsNullOrEmpty(t.Error)) return -1;
                    ret++;
                }
                return ret;
            });
        }

        /// <summary>
        /// 科目行（目标成本）
        /// </summary>
        private static string KmSql(int obj_id)
        {
            // Account rows for the project's undeleted targets. Ids are converted to text to line
            // up with HySql, the name is code plus space plus name, and the spend and plan columns
            // are 0.
            return string.Format(@"select to_char(t2.account_par_id) par_id,to_char(t.account_id) plan_detail_id,t2.account_display_id plan_detail_display_id,
                                          t2.account_display_id||' '||t2.account_name plan_detail_name,t.cost_sum,t.except_sum,
                                          0 cost_dfs,0 cost_yfs,0 plan_fee,'km' type,'' contract_type
                                   from pro_cost_target_detail t,pro_cost_target t1,bas_cost_account t2
                                   where t.target_id = t1.target_id and t.account_id = t2.account_id
                                     and t1.delete_flag = 0 and t.obj_id = {0}", obj_id);
        }

        /// <summary>
        /// 规划项行（已发生 = 合同计划金额）
        /// </summary>
        private static string HySql(int obj_id)
        {
            // Item rows under plan versions with statue 0. cost_yfs sums curr_plan_sum over the
            // undeleted contract plan rows of the project's undeleted contracts, and cost_dfs is
            // plan_fee minus that sum. For example, plan_fee 1000 with contracts of 300 and 200
            // gives yfs 500 and dfs 500. cost_dfs is not floored, so spending past the plan shows
            // as a negative value.
            return string.Format(@"select to_char(t1.par_id) par_id,to_char(t.plan_detail_id) plan_detail_id,t1.plan_detail_display_id,
                                          t1.plan_detail_display_id||' '||t1.plan_detail_name plan_detail_name,t.plan_fee cost_sum,0 except_sum,
                                          t.plan_fee - nvl(c.yfs,0) cost_dfs,nvl(c.yfs,0) cost_yfs,t.plan_fee,'hy' type,t1.contract_type
                                   from pro_cost_contract_plan t,bas_cost_contract_plan t1,bas_cost_contract_plan_main t2,
                                        (select p.pro_plan_id,sum(p.curr_plan_sum) yfs from contract_plan p,contract_info i
                                         where p.contract_id = i.contract_id and p.delete_flag = 0 and i.delete_flag = 0 and i.obj_id = {0}
                                         group by p.pro_plan_id) c
                                   where t.plan_detail_id = t1.plan_detail_id and t1.plan_id = t2.plan_id and t.plan_detail_id = c.pro_plan_id(+)
                                     and t2.statue = 0 and t2.delete_flag = 0 and t.delete_flag = 0 and t.obj_id = {0}", obj_id);
        }

        /// <summary>
        /// Each call draws a fresh p_plan_id from the sequence and stamps oper_time as local
        /// yyyyMMddHHmmss. It is an instance method because it calls GetSequence.
        /// </summary>
        private string InsertSql(int obj_id, int plan_detail_id, int account_id, double plan_fee, int oper_id)
        {
            return string.Format(@"insert into pro_cost_contract_plan(p_plan_id, obj_id, plan_detail_id, delete_flag, oper_id, oper_time, plan_fee, account_id)
                                   values({0}, {1}, {2}, '0', {3}, '{4}', {5}, {6})",
                                   GetSequence(), obj_id, plan_detail_id, oper_id, System.DateTime.Now.ToString("yyyyMMddHHmmss"), plan_fee, account_id);
        }

        /// <summary>
        /// Sets an account's unplanned balance outright rather than adding to it. For a km row,
        /// PLAN_DETAIL_ID holds the account ID, as KmSql produces it.
        /// </summary>
        private static string ExceptSql(int obj_id, HYGHWHEntity item)
        {
            return string.Format("update pro_cost_target_detail set except_sum = {2} where obj_id = {0} and account_id = {1}",
                                 obj_id, ToNumber(item.PLAN_DETAIL_ID), item.EXCEPT_SUM);
        }
    }
}
