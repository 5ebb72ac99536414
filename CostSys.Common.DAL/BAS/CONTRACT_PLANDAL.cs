/*
 * Reads and maintains bas_contract_plan rows with soft deletion: delete_flag '1' hides a row, and
 * every read filters on 0. Lookups by id or display id, and edits, use Smark.Data expressions.
 * Name searches and import build SQL text and pass user strings through EscapeSql first. Import
 * replaces the whole table in one transaction.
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
    /// <summary>
    /// 决算方案
    /// </summary>
    public class CONTRACT_PLANDAL {

        /// <summary>
        /// Each instance calls CommonDAL.InitConnection before its queries run.
        /// </summary>
        public CONTRACT_PLANDAL() {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_BAS_CONTRACT_PLAN.NEXTVAL from dual";
            // The decimal sequence value is converted through its string form: 42m becomes "42"
            // and then 42; a value past the int range makes int.Parse throw.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<CONTRACT_PLAN> GetAllCONTRACT_PLANList() {
            // Returns active rows in no stated order.
            Expression exp = CONTRACT_PLAN.delete_flag == "0";
            return exp.List<CONTRACT_PLAN>();
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCONTRACT_PLANListByParams(string plan_name) {
            string sql = @"select * From BAS_CONTRACT_PLAN where delete_flag = 0";
            // A null or empty name skips the filter and returns every active row. Only quotes are
            // escaped, so % or _ in the name still act as LIKE wildcards.
            if (!string.IsNullOrEmpty(plan_name)) {
                sql += string.Format(" and PLAN_NAME like '%{0}%'", EscapeSql(plan_name));
            }
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCONTRACT_PLANListByNAME(string name) {
            // Unlike the method above, this filter is always applied. A null name formats as
            // empty, giving LIKE '%%', which matches every non-null name.
            string sql = string.Format(@"select * From BAS_CONTRACT_PLAN where PLAN_NAME like '%{0}%' and delete_flag = 0", EscapeSql(name));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public CONTRACT_PLAN GetCONTRACT_PLANByID(int plan_id) {
            Expression exp = CONTRACT_PLAN.plan_id == plan_id & CONTRACT_PLAN.delete_flag == "0";
            return exp.ListFirst<CONTRACT_PLAN>();
        }
        public CONTRACT_PLAN GetCONTRACT_PLANByDIS_ID(string display_id) {
            Expression exp = CONTRACT_PLAN.plan_display_id == display_id & CONTRACT_PLAN.delete_flag == "0";
            return exp.ListFirst<CONTRACT_PLAN>();
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="contract_plan"></param>
        /// <returns></returns>
        public int UpdateCONTRACT_PLAN(CONTRACT_PLAN contract_plan) {
            Expression exp = CONTRACT_PLAN.plan_id == contract_plan.PLAN_ID;
            // Copies the editable fields onto the row with this id, without checking or changing
            // delete_flag.
            return exp.Edit<CONTRACT_PLAN>(o => {
                o.PLAN_DISPLAY_ID = contract_plan.PLAN_DISPLAY_ID;
                o.PLAN_NAME = contract_plan.PLAN_NAME;
                o.OPER_ID = contract_plan.OPER_ID;
                o.OPER_TIME = contract_plan.OPER_TIME;
            });
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="contract_plan"></param>
        /// <returns></returns>
        public int CreateCONTRACT_PLAN(CONTRACT_PLAN contract_plan) {
            // New rows always start active.
            contract_plan.DELETE_FLAG = "0";
            return DBContext.Save(contract_plan);
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="plan_id"></param>
        /// <returns></returns>
        public int RemoveCONTRACT_PLAN(int plan_id) {
            Expression exp = CONTRACT_PLAN.plan_id == plan_id;
            // Soft delete: the row stays in the table with delete_flag '1'.
            return exp.Edit<CONTRACT_PLAN>(o => {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int ImportCONTRACT_PLAN(List<CONTRACT_PLANEntity> list) {
            OracleOperator conn = new OracleOperator();
            string errMsg = "";
            int count = 0;
            try {
                conn.BeginTransaction();

                // Every existing row is soft-deleted first, so after a successful import only the
                // imported rows are active.
                string sql = string.Format("update bas_contract_plan set delete_flag = 1");
                OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);

                foreach (var item in list) {
                    // The id comes from the sequence through a separate CommonDAL query, not
                    // through conn; operator and time are taken from each item.
                    int plan_id = GetSequence();
                    sql = string.Format(@"insert into bas_contract_plan (plan_id, delete_flag, plan_name, plan_display_id, oper_id, oper_time)
                                                    values  ({0}, '0', '{1}', '{2}', {3}, '{4}')",
                                                    plan_id, EscapeSql(item.PLAN_NAME), EscapeSql(item.PLAN_DISPLAY_ID), item.OPER_ID, EscapeSql(item.OPER_TIME));
                    OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);
                    if (string.IsNullOrEmpty(errMsg))
                        count++;
                }

                // Returns the number of inserted rows (4 items give 4), or -1 after any recorded
                // error. The finally block then commits or rolls back everything, the soft-delete
                // included.
                return string.IsNullOrEmpty(errMsg) ? count : -1;
            } catch (Exception ex) {
                errMsg = ex.Message;
                return -1;
            } finally {
                if (string.IsNullOrEmpty(errMsg)) {
                    conn.CommitTransaction();
                } else {
                    conn.RollbackTransaction();
                }
                conn.CloseConn();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b, and null stays null.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
