/*
 * Reads and writes contract-plan templates, made of one main row in bas_cost_contract_plan_main
 * and its detail rows in bas_cost_contract_plan, in Oracle. It uses Smark.Data expressions for the
 * simple listing and hand-built SQL through CommonDAL and OracleOperator for the rest. Text values
 * placed inside SQL literals pass through EscapeSql, which doubles single quotes, while integer
 * arguments are formatted in directly. Import writes the main row and all detail rows on one
 * connection inside a transaction. The finally block commits if errMsg is still empty and rolls
 * back otherwise.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CostSys.Common.DAL.BAS {
    public class COST_CONTRACT_PLANDAL {

        /// <summary>
        /// The connection is initialised in the constructor, so any instance can run Smark
        /// expressions such as the one in GetAllCOST_CONTRACT_PLANList.
        /// </summary>
        public COST_CONTRACT_PLANDAL() {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_BAS_COST_CONTRACT_PLAN_MAIN.NEXTVAL from dual";
            // NEXTVAL comes back as a decimal and is parsed through its string form, so a value
            // that does not fit in an int makes int.Parse throw.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence_Detail() {
            // Detail rows use a separate sequence from the main table, so main and detail IDs are
            // numbered independently.
            string sql = @"select S_BAS_COST_CONTRACT_PLAN.NEXTVAL from dual";
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<COST_CONTRACT_PLAN> GetAllCOST_CONTRACT_PLANList() {
            // Lists only rows whose delete_flag is "0", ordered by detail ID.
            Expression exp = COST_CONTRACT_PLAN.delete_flag == "0";
            exp.AddSql("ORDER BY PLAN_DETAIL_ID ASC");
            return exp.List<COST_CONTRACT_PLAN>();
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLANByPID(int plan_id) {
            // The first half of the union returns the main-flagged detail rows of one plan
            // together with the plan name. The second half appends rows from bas_cost_account
            // where main_id = 1, padded with empty strings and 0 so both halves have the same
            // columns. The outer ORDER BY on plan_detail_display_id interleaves accounts and plan
            // details by their display IDs.
            string sql = string.Format(@"select * From (select plan_detail_id,plan_detail_display_id,plan_detail_name,par_id,contract_type,apportion_type,type,price_percent  ,t.plan_id,t1.plan_name
                                                from BAS_COST_CONTRACT_PLAN t,bas_cost_contract_plan_main t1
                                                 where t.plan_id = t1.plan_id and t.plan_id = {0} and t.delete_flag = 0 and t1.delete_flag = 0 and t.ismain = '1'
                                                union
                                                select account_id,account_display_id,account_name,account_par_id,'','','','',0,'' from bas_cost_account where main_id = 1 and delete_flag = 0)
                                                order by plan_detail_display_id", plan_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public DataTable GetCOST_CONTRACT_PLANByID(int plan_detail_id) {
            // Returns the base detail columns (t1.*) for a detail ID, but only if a non-deleted
            // project row links to it.
            string sql = string.Format(@"select t1.* from PRO_COST_CONTRACT_PLAN t,bas_cost_contract_plan t1 
                                                where t.plan_detail_id = t1.plan_detail_id and t.plan_detail_id = {0} and t.delete_flag = 0", plan_detail_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public DataTable GetCONTRACT_TYPE(int obj_id) {
            // GROUP BY on the single column gives each contract type once for the object, taken
            // only from main plans whose statue is 0.
            string sql = string.Format(@"select t1.contract_type
                                                From pro_cost_contract_plan t,bas_cost_contract_plan t1,bas_cost_contract_plan_main t2
                                                where t.plan_detail_id = t1.plan_detail_id and t1.plan_id = t2.plan_id
                                                and t2.statue = 0 and t2.delete_flag = 0 and t.obj_id = {0}
                                                and t.delete_flag = 0
                                                group by t1.contract_type", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ImportCOST_CONTRACT_PLAN(COST_CONTRACT_PLAN_MAINEntity model, List<COST_CONTRACT_PLANEntity> hyghLst) {
            OracleOperator conn = new OracleOperator();
            int count = 0;
            string errMsg = "";
            try {
                conn.BeginTransaction();

                //写主表
                int planID = GetSequence();
                string sql = string.Format(@"insert into bas_cost_contract_plan_main (plan_id, plan_type, plan_name, statue, version_no, delete_flag, oper_id, oper_time)
                                                    values ({0}, '{1}', '{2}',  '{3}', '{4}', '{5}', '{6}', '{7}')",
                                                    planID, EscapeSql(model.PLAN_TYPE), EscapeSql(model.PLAN_NAME), '0', "V" + planID + ".0", '0', model.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                // Any error text returns -1. Because errMsg is then non-empty, the finally block
                // rolls back the main insert as well.
                OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);
                if (!string.IsNullOrEmpty(errMsg))
                    return -1;
                // The count includes the main row, so a plan with 4 detail rows returns 5 on
                // success.
                count++;
                //写子表
                foreach (var item in hyghLst) {
                    // Detail rows keep the PLAN_DETAIL_ID and PAR_ID supplied by the caller rather
                    // than drawing from GetSequence_Detail, so parent references inside the list
                    // stay consistent. Every detail row is attached to the new planID.
                    sql = string.Format(@"insert into bas_cost_contract_plan (plan_detail_id, plan_id, par_id, plan_detail_display_id, plan_detail_name, contract_type, apportion_type, type, price_percent, delete_flag, oper_id, oper_time)
                                                            values ({0}, {1}, {2}, '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', {10}, '{11}')",
                                                            item.PLAN_DETAIL_ID, planID, item.PAR_ID, EscapeSql(item.PLAN_DETAIL_DISPLAY_ID), EscapeSql(item.PLAN_DETAIL_NAME), EscapeSql(item.CONTRACT_TYPE), EscapeSql(item.APPORTION_TYPE), EscapeSql(item.TYPE), EscapeSql(item.PRICE_PERCENT), '0', item.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);
                    if (!string.IsNullOrEmpty(errMsg))
                        return -1;
                    count++;
                }

                return count;
            } catch (Exception ex) {
                // Setting errMsg here is what makes the finally block roll back instead of commit.
                errMsg = ex.Message;
                return -1;
            } finally {
                // Commit or rollback is decided only by errMsg, and the connection is closed on
                // every path.
                if (string.IsNullOrEmpty(errMsg)) {
                    conn.CommitTransaction();
                } else {
                    conn.RollbackTransaction();
                }
                conn.CloseConn();
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public DataTable ExportCOST_CONTRACT_PLAN(string plan_id) {
            // plan_id is placed inside a quoted literal after escaping, and deleted rows are not
            // filtered out here.
            string sql = string.Format(@"select plan_detail_display_id, plan_detail_name, contract_type, apportion_type, type, price_percent 
                                            from bas_cost_contract_plan t where plan_id = '{0}'", EscapeSql(plan_id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        private static string EscapeSql(string value) {
            // Null stays null, and string.Format renders null as an empty string, so a null value
            // becomes '' in the SQL.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
