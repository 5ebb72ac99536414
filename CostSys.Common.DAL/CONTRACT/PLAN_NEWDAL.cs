/*
 * Saves and reads the plan lines of a contract in an Oracle database, together with each line's
 * apportion rows and the project cost figures those lines adjust. SavePLAN runs inside one
 * OracleOperator transaction. It removes the contract's current plan rows and re-inserts each
 * submitted line under a new sequence number with its apportion rows. It then rewrites except_sum
 * and plan_fee in the project cost tables so they move from the old excepted amount to the new
 * one. The four read methods build a select for one contract and return the first table of the
 * result, and most values put into SQL text pass through ToSqlNumber or ToSqlText first.
 */
using Smark.Data;
using System.Collections.Generic;
using CostSys.DataAccess.Entities.CONTRACT;
using CostSys.Business.Entities.CONTRACT;
using System.Data;
using System;
using CostSys.Common.Utility.Helper;
using CostSys.Common.Utility.Funtion;
using System.Linq;
using System.Globalization;
using CostSys.Common.DAL.PRO;
using CostSys.Business.Entities.PRO;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// Data access for contract plan lines: writes go through an OracleOperator transaction, while
    /// each lookup and read query uses its own new CommonDAL.
    /// </summary>
    public class PLAN_NEWDAL
    {
        public PLAN_NEWDAL()
        {
            // Runs on every construction, so the shared connection setup is done before any method
            // of the instance issues a query.
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            // Each call takes the next value of S_CONTRACT_PLAN, which SavePLAN uses as glide_no;
            // Oracle does not give sequence values back on rollback, so a failed save leaves gaps.
            string sql = "select S_CONTRACT_PLAN.NEXTVAL from dual";
            // The decimal result goes through its string form into an int, e.g. 1234 becomes
            // "1234" and then 1234; a value above int.MaxValue makes int.Parse throw
            // OverflowException.
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        public int GetSequence_FT()
        {
            // Same as GetSequence but on the apportion sequence, whose values become apportion_id
            // in contract_plan_apportion.
            string sql = "select S_CONTRACT_PLAN_APPORTION.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// Reduces any value to a plain invariant-culture number before it is spliced into SQL, so
        /// only numeric text reaches the statement.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // spaces, e.g. " 1e3" becomes "1000"; text that is not a number, including the empty
            // string that Convert.ToString gives for null, throws FormatException.
            return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static string ToSqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null stays null and string.Format then writes nothing
            // between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 用保存的概算计划书进行更新
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="list"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int SavePLAN(string contract_id, List<NEW_PLANEntity> list,int obj_id)
        {
            // All writes in this method go through oo so they share one transaction; the queries
            // for existing data go through separate CommonDAL objects instead.
            OracleOperator oo = new OracleOperator();
            int result = 0;
            // Error text filled in by ExecuteNonQuery or by the catch block; the finally block
            // commits only while it is still empty.
            string ex = "";
            try
            {
                oo.BeginTransaction();

                // A hard delete of the contract's plan rows; with a non-empty list only rows
                // carrying the first item's source_flag are removed, and with an empty list every
                // row of the contract is deleted.
                string sql = string.Format(@"delete contract_plan where contract_id = {0}", ToSqlNumber(contract_id));
                if (list.Count > 0) sql += string.Format(" and source_flag = '{0}'", ToSqlText(list[0].SOURCE_FLAG));
                OracleOperator.ExecuteNonQuery(oo, sql, ref ex);
                if (!string.IsNullOrEmpty(ex))
                {
                    return -1;
                }
                // result counts the statements that ran and becomes the return value on success.
                result++;
                //获取原合同计划
                string ysql = string.Format(@"select glide_no, contract_id, pro_plan_id PLAN_DETAIL_ID, curr_plan_sum, source_flag, except_sum, except_type From contract_plan where contract_id= {0}", ToSqlNumber(contract_id));
                DataTable dt = new CommonDAL().GetDataSet(ysql).Tables[0];
                List<NEW_PLANEntity> olst = new List<NEW_PLANEntity>();
                if (dt != null && dt.Rows.Count > 0)
                {
                    olst = CommonFunction.DataTableToEntity<NEW_PLANEntity>(dt);
                }

                //更新合同计划
                foreach (NEW_PLANEntity item in list)
                {
                    // Only "hy" lines are inserted again into contract_plan with apportion rows;
                    // any other line only adds its EXCEPT_SUM to the target detail in the else
                    // branch.
                    if (item.PLAN_TYPE == "hy")
                    {
                        #region 前处理
                        // A line with no glide_no, or "0", is new and only needs an insert.
                        if (string.IsNullOrEmpty(item.GLIDE_NO) || item.GLIDE_NO == "0")
                        {
                            //获取合同计划自增ID
                            int PLAN_id = GetSequence();
                            // The new number is written back onto the caller's entity, so the list
                            // passed in holds the saved glide_no values afterwards.
                            item.GLIDE_NO = PLAN_id.ToString();
                            //插入合同计划表
                            string sql1 = string.Format(@"insert into contract_plan (glide_no, delete_flag, contract_id, pro_plan_id, curr_plan_sum, source_flag, oper_id, oper_time, fee_approval_id, except_sum, except_type)
                                                            values ({0}, '0', {1}, {2}, {3}, '{4}', {5}, '{6}', {7}, {8}, '{9}')",
                                                            PLAN_id, ToSqlNumber(item.CONTRACT_ID), ToSqlNumber(item.PLAN_DETAIL_ID), ToSqlNumber(item.CURR_PLAN_SUM), ToSqlText(item.SOURCE_FLAG), ToSqlNumber(item.OPER_ID), DateTime.Now.ToString("yyyyMMddHHmmss"), 0, item.EXCEPT_SUM, ToSqlText(item.EXCEPT_TYPE));
                            OracleOperator.ExecuteNonQuery(oo, sql1, ref ex);
                            if (!string.IsNullOrEmpty(ex))
                            {
                                return -1;
                            }
                            result++;
                        }
                        else
                        {
                            //获取合同计划自增ID
                            int PLAN_id = GetSequence();
                            // An existing line is still inserted under a fresh number; the old
                            // number is kept to retire its apportion rows below.
                            string old_glide_no = item.GLIDE_NO;
                            item.GLIDE_NO = PLAN_id.ToString();
                            //插入合同计划表
                            string sql1 = string.Format(@"insert into contract_plan (glide_no, delete_flag, contract_id, pro_plan_id, curr_plan_sum, source_flag, oper_id, oper_time, fee_approval_id, except_sum, except_type)
                                                            values ({0}, '0', {1}, {2}, {3}, '{4}', {5}, '{6}', {7}, {8}, '{9}')",
                                                            PLAN_id, ToSqlNumber(item.CONTRACT_ID), ToSqlNumber(item.PLAN_DETAIL_ID), ToSqlNumber(item.CURR_PLAN_SUM), ToSqlText(item.SOURCE_FLAG), ToSqlNumber(item.OPER_ID), DateTime.Now.ToString("yyyyMMddHHmmss"), 0, item.EXCEPT_SUM, ToSqlText(item.EXCEPT_TYPE));
                            OracleOperator.ExecuteNonQuery(oo, sql1, ref ex);
                            if (!string.IsNullOrEmpty(ex))
                            {
                                return -1;
                            }
                            result++;

                            // A soft delete: the old apportion rows stay in the table with
                            // delete_flag 1, while new ones are written under the new glide_no.
                            string sql2 = string.Format(@"update contract_plan_apportion set delete_flag = 1 where glide_no = {0}", ToSqlNumber(old_glide_no));
                            OracleOperator.ExecuteNonQuery(oo, sql2, ref ex);
                            if (!string.IsNullOrEmpty(ex))
                            {
                                return -1;
                            }
                            result++;
                        }

                        //插入合同计划分摊表
                        foreach (NEW_PLAN_FTEntity item1 in item.FT_Lst)
                        {
                            //获取合同计划分摊自增ID
                            int FT_id = GetSequence_FT();
                            //插入合同计划分摊表
                            string sql2 = string.Format(@"insert into contract_plan_apportion (apportion_id, glide_no, yt_id, apportion_sum, oper_id, oper_time, delete_flag)
                                                                values ({0}, '{1}', {2}, {3}, {4}, '{5}', '0')",
                                                                FT_id, ToSqlText(item.GLIDE_NO), ToSqlNumber(item1.YT_ID), ToSqlNumber(item1.APPORTION_SUM), ToSqlNumber(item.OPER_ID), DateTime.Now.ToString("yyyyMMddHHmmss"));
                            // Each FT_Lst entry becomes one apportion row under the line's new
                            // GLIDE_NO, so FT_Lst must not be null for "hy" lines.
                            OracleOperator.ExecuteNonQuery(oo, sql2, ref ex);
                            if (!string.IsNullOrEmpty(ex))
                            {
                                return -1;
                            }
                            result++;
                        }

                        //处理项目动态成本分解表
                        //找出原数值
                        double old = 0;
                        // old is the EXCEPT_SUM this plan detail had before the save, taken from
                        // the first matching row, or 0 when none matches.
                        if (olst != null && olst.Count > 0)
                        {
                            NEW_PLANEntity st = olst.Where(p => p.PLAN_DETAIL_ID == item.PLAN_DETAIL_ID).FirstOrDefault();
                            if (st != null)
                            {
                                old = st.EXCEPT_SUM;
                            }
                        }
                        //获取工程量清单计价成本目标表数据（含扣除金额）
                        string CTsql = string.Format(@"select t.account_id plan_detail_id,t2.account_par_id par_id, t.cost_sum, t.except_sum
                                                        From PRO_COST_TARGET_DETAIL t,PRO_COST_TARGET t1 ,bas_cost_account t2
                                                        where t.target_id = t1.target_id and t.account_id = t2.account_id
                                                        and t1.delete_flag = 0 and t.obj_id= {0}", obj_id);
                        DataTable dtCT = new CommonDAL().GetDataSet(CTsql).Tables[0];
                        // account_id is aliased as plan_detail_id, so the match against
                        // item.PAR_ID finds the parent account's target row and its COST_SUM.
                        List<HYGHWHEntity> lstCT = CommonFunction.DataTableToEntity<HYGHWHEntity>(dtCT);
                        HYGHWHEntity ent = lstCT.Where(p => p.PLAN_DETAIL_ID == item.PAR_ID).FirstOrDefault();
                        //获取合作项目动态成本分解表数据
                        string ACCsql = string.Format(@"select t.plan_detail_id,t1.par_id,t1.plan_detail_display_id,t1.plan_detail_display_id||' '||t1.plan_detail_name plan_detail_name,plan_fee cost_sum,0 except_sum,'hy' type
                                                  From pro_cost_contract_plan t,bas_cost_contract_plan t1,bas_cost_contract_plan_main t2
                                                   where t.plan_detail_id = t1.plan_detail_id and t1.plan_id = t2.plan_id
                                                   and t2.statue = 0 and t2.delete_flag = 0 and t.obj_id = {0}
                                                   and t.delete_flag = 0 and par_id = {1}", obj_id, ToSqlNumber(item.PAR_ID));
                        // Loads every active contract plan row under the same parent account for
                        // this project, so the line's siblings can be totalled.
                        DataTable dtACC = new CommonDAL().GetDataSet(ACCsql).Tables[0];

                        double sum1 = 0;
                        // The line's own part: its cost plus the old excepted amount minus the new
                        // one, e.g. 100 + 20 - 30 = 90.
                        sum1 = item.COST_SUM + old - item.EXCEPT_SUM;
                        if (dtACC != null && dtACC.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtACC.Rows.Count; i++)
                            {
                                // The line's own row is skipped because its amount already entered
                                // sum1 through item.COST_SUM.
                                if (dtACC.Rows[i]["PLAN_DETAIL_ID"].ToString() == item.PLAN_DETAIL_ID.ToString())
                                {
                                    continue;
                                }
                                else
                                {
                                    sum1 += Convert.ToDouble(dtACC.Rows[i]["COST_SUM"].ToString());
                                }
                            }
                            // The parent's target cost minus the total of all its lines, e.g.
                            // siblings 50 and 40 raise 90 to 180 and a target of 300 gives 120;
                            // with no sibling rows sum1 stays at the line's own part.
                            sum1 = ent.COST_SUM - sum1;
                        }
                        // Replaces the parent account's except_sum with sum1 rather than adding to
                        // it, unlike the non-"hy" branch.
                        string sql3 = string.Format(@"update PRO_COST_TARGET_DETAIL set except_sum = {0}
                                                                where obj_id = {1} and account_id = {2}",
                                                                sum1, obj_id, ToSqlNumber(item.PAR_ID));
                        OracleOperator.ExecuteNonQuery(oo, sql3, ref ex);
                        if (!string.IsNullOrEmpty(ex))
                        {
                            return -1;
                        }
                        result++;


                        // Carries the new parent figure to UpdateParExcept, which gets the loaded
                        // target rows and oo so its work runs in the same transaction.
                        HYGHWHEntity h = new HYGHWHEntity();
                        h.PAR_ID = item.PAR_ID;
                        h.PLAN_DETAIL_ID = item.PLAN_DETAIL_ID;
                        h.EXCEPT_SUM = sum1;
                        bool b = new COST_CONTRACT_PLANDAL().UpdateParExcept(h, lstCT, oo, obj_id);
                        if (b == false)
                        {
                            return -1;
                        }
                        // Moves plan_fee by the change in excepted amount, adding back the old
                        // value and taking off the new, e.g. 500 + 20 - 30 = 490.
                        string sql41 = string.Format("update PRO_COST_CONTRACT_PLAN set plan_fee = plan_fee+{4}-{0} where obj_id ={1} and plan_detail_id ={2} and account_id ={3}", item.EXCEPT_SUM, obj_id, ToSqlNumber(item.PLAN_DETAIL_ID), ToSqlNumber(item.PAR_ID), old);
                        OracleOperator.ExecuteNonQuery(oo, sql41, ref ex);
                        if (!string.IsNullOrEmpty(ex))
                        {
                            return -1;
                        }
                        result++;
                        #endregion
                    }
                    else
                    {
                        //处理项目动态成本分解表
                        string sql4 = string.Format(@"update PRO_COST_TARGET_DETAIL set except_sum = except_sum+{0}
                                                                where obj_id = {1} and account_id = {2}",
                                                                item.EXCEPT_SUM, obj_id, ToSqlNumber(item.PLAN_DETAIL_ID));
                        // Adds the line's EXCEPT_SUM to the existing except_sum, keyed by
                        // PLAN_DETAIL_ID rather than PAR_ID, e.g. 100 + 25 = 125.
                        OracleOperator.ExecuteNonQuery(oo, sql4, ref ex);
                        if (!string.IsNullOrEmpty(ex))
                        {
                            return -1;
                        }
                        result++;
                    }

                }
                // A non-negative count of executed statements means success; -1 marks failure.
                return result;
            }
            catch (Exception ex1)
            {
                // Any exception, including a FormatException from ToSqlNumber, sets ex so the
                // finally block rolls back.
                ex = ex1.Message;
                return -1;
            }
            finally
            {
                // Runs after every return above; whether the work is committed or rolled back
                // depends only on whether ex holds text.
                if (string.IsNullOrEmpty(ex))
                {
                    oo.CommitTransaction();
                }
                else
                {
                    oo.RollbackTransaction();
                }
                // The connection is closed whether the transaction was committed or rolled back.
                oo.CloseConn();
            }
        }

        /// <summary>
        /// 根据合同获取合同签订前的计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public DataTable GetHTPlanByCID(int contract_id, string source_flag, int obj_id)
        {
            // Normalizes the flag to a plain number before it is spliced in unquoted; a
            // non-numeric flag throws FormatException.
            source_flag = ToSqlNumber(source_flag);
            var sql0 = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt0 = new CommonDAL().GetDataSet(sql0).Tables[0];
            string sql = "";
            // Projects with active bas_yt_account rows read their plan names from the contract
            // plan tables; others use the account tables.
            if (dt0 != null && dt0.Rows.Count > 0)
            {
                // This branch returns glide_no, contract_id, pro_plan_id, plan_name,
                // ACCOUNT_DISPLAY_ID, account_name, plan_sum, curr_plan_sum and EXCEPT_SUM,
                // filtered to the given project.
                sql = string.Format(@"select t.glide_no,
                                                   t.contract_id,
                                                   t.pro_plan_id,
                                                   t1.plan_detail_name plan_name,
                                                   t1.plan_detail_display_id ACCOUNT_DISPLAY_ID,
                                                   t1.plan_detail_name account_name,
                                                   t2.plan_fee plan_sum,
                                                   t.curr_plan_sum,
                                                   t.EXCEPT_SUM
                                               From contract_plan t,BAS_COST_CONTRACT_PLAN t1,pro_cost_contract_plan t2
                                               where t.pro_plan_id = t1.plan_detail_id and t.pro_plan_id = t2.plan_detail_id
                                               and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                               and contract_id= {0} and t2.obj_id = {2}
                                               and source_flag={1} ", contract_id, source_flag, obj_id);
            }
            else
            {
                // This branch has no project filter and returns a smaller set of columns, with
                // plan_name built from the account display id and name, so callers must accept
                // both shapes.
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
                                               and a.source_flag={1} ", contract_id, source_flag);
            }
           
            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 根据合同获取合同签订前的计划
        /// </summary>
        /// <param name="contract_id"></param>
        /// <param name="source_flag"></param>
        /// <returns></returns>
        public DataTable GetHTPlanECByCID(int contract_id, string source_flag, int obj_id)
        {
            // The flag becomes a plain number before being spliced into the SQL; non-numeric text
            // throws FormatException.
            source_flag = ToSqlNumber(source_flag);
            var sql0 = string.Format(@"select * From bas_yt_account where obj_id = {0} and delete_flag = 0", obj_id);
            DataTable dt0 = new CommonDAL().GetDataSet(sql0).Tables[0];
            string sql = "";
            // Same branching as GetHTPlanByCID, but both branches return only plan_name and
            // curr_plan_sum, so the result has one shape in either case.
            if (dt0 != null && dt0.Rows.Count > 0)
            {
                sql = string.Format(@"select --t.glide_no,
                                                   --t.contract_id,
                                                   --t.pro_plan_id,
                                                   --t1.plan_detail_name plan_name,
                                                   --t1.plan_detail_display_id ACCOUNT_DISPLAY_ID,
                                                   t1.plan_detail_display_id||' '||t1.plan_detail_name plan_name,
                                                   --t2.plan_fee plan_sum,
                                                   t.curr_plan_sum
                                                   --t.EXCEPT_SUM
                                               From contract_plan t,BAS_COST_CONTRACT_PLAN t1,pro_cost_contract_plan t2
                                               where t.pro_plan_id = t1.plan_detail_id and t.pro_plan_id = t2.plan_detail_id
                                               and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                               and contract_id= {0} and t2.obj_id = {2}
                                               and source_flag={1} ", contract_id, source_flag, obj_id);
            }
            else
            {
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
                                               and a.source_flag={1} ", contract_id, source_flag);
            }

            DataTable dt = new CommonDAL().GetDataSet(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 根据合同获取合同计划(卡2)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_K2ByID(int id,string obj_id)
        {
            // obj_id arrives as text and is normalized to a number before use; non-numeric text
            // throws FormatException.
            obj_id = ToSqlNumber(obj_id);
            // Only rows with source_flag 0 are returned, with pro_plan_id renamed prj_plan_id and
            // curr_plan_sum renamed change_sum.
            var sql = string.Format(@"select t.glide_no,
                                                   t.contract_id,
                                                   t.pro_plan_id prj_plan_id,
                                                   t.curr_plan_sum change_sum,
                                                   t1.plan_detail_display_id||' '||t1.plan_detail_name as plan_name
                                               From contract_plan t,BAS_COST_CONTRACT_PLAN t1,pro_cost_contract_plan t2
                                               where t.pro_plan_id = t1.plan_detail_id and t.pro_plan_id = t2.plan_detail_id
                                               and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                               and contract_id= {0} and t2.obj_id = {1}
                                               and source_flag=0
                                            ", id, obj_id);

            CommonDAL common = new CommonDAL();
            DataTable result = common.GetDataSet(sql).Tables[0];
            return result;
        }

        /// <summary>
        /// 根据合同获取合同计划(卡2EC)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetPLAN_ECByID(int id, string obj_id)
        {
            // obj_id is normalized to a number before being spliced into the SQL, as in
            // GetPLAN_K2ByID.
            obj_id = ToSqlNumber(obj_id);
            // Same filter as GetPLAN_K2ByID, but returns only change_sum and plan_name.
            var sql = string.Format(@"select t.curr_plan_sum change_sum,
                                                   t1.plan_detail_display_id||' '||t1.plan_detail_name as plan_name
                                               From contract_plan t,BAS_COST_CONTRACT_PLAN t1,pro_cost_contract_plan t2
                                               where t.pro_plan_id = t1.plan_detail_id and t.pro_plan_id = t2.plan_detail_id
                                               and t.delete_flag = 0 and t1.delete_flag = 0 and t2.delete_flag = 0
                                               and contract_id= {0} and t2.obj_id = {1}
                                               and source_flag=0
                                            ", id, obj_id);

            CommonDAL common = new CommonDAL();
            DataTable result = common.GetDataSet(sql).Tables[0];
            return result;
        }
    }
}
