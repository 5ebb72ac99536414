/*
 * Maintains the bas_assess table of assessment items, which form a tree through assess_par_id,
 * with -1 marking a root. No rows are deleted here: delete_flag '1' hides a row, and every read
 * filters on '0'. Single-row reads and edits go through Smark.Data expressions, while import and
 * export build raw SQL. Export writes each parent as its display id in a PAR_ID column, which is
 * the same form import reads back to rebuild the parent links.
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
using static CostSys.Common.DAL.DALHelper;

namespace CostSys.Common.DAL.BAS {
    public class ASSESSDAL {

        /// <summary>
        /// Runs CommonDAL.InitConnection for every new instance, before any of its queries.
        /// </summary>
        public ASSESSDAL() {
            CommonDAL.InitConnection();
        }


        /// <summary>
        /// 生成序列号
        /// </summary>
        /// <returns></returns>
        public int GetSequence() {
            string sql = @"select S_BAS_ASSESS.NEXTVAL from dual";
            // Oracle hands the sequence value back as a decimal, so it becomes an int through its
            // string form: 42m gives "42", then 42.
            int sequence = int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
            return sequence;
        }
        /// <summary>
        /// 取得全部
        /// </summary>
        /// <returns></returns>
        public IList<ASSESS> GetAllASSESSList() {
            Expression exp = ASSESS.delete_flag == "0";
            // Only active rows, sorted by display id with raw SQL added to the expression.
            exp.AddSql("ORDER BY ASSESS_DISPLAY_ID ASC");
            return exp.List<ASSESS>();
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int ImportAssess(List<IMPORTASSESSEntity> list) {
            OracleOperator conn = new OracleOperator();
            string errMsg = "";
            int count = 0;
            try {
                conn.BeginTransaction();

                // Every existing row is soft-deleted first, so after the import only the new rows
                // are active.
                string sql = string.Format("update bas_assess set delete_flag = '{0}'", 1);
                OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);

                foreach (var item in list) {
                    // New ids come from the sequence through a separate CommonDAL query, not
                    // through conn; rows start active with parent -1, operator 1 and a
                    // yyyyMMddHHmmss time.
                    int assess_id = GetSequence();
                    sql = string.Format(@"insert into bas_assess (assess_id, delete_flag, assess_display_id, assess_name, assess_par_id, oper_id, oper_time) 
                                            values ({0},'{1}','{2}','{3}',{4},{5},'{6}')",
                                            assess_id, '0', EscapeSqlText(item.ASSESS_DISPLAY_ID), EscapeSqlText(item.ASSESS_NAME), -1, 1, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);
                    if (string.IsNullOrEmpty(errMsg))
                        count++;
                }
                // Parents are linked in a second pass, so a parent may come after its child in the
                // list.
                foreach (var item in list) {
                    if (item.PAR_ID != "-1") {
                        // The subquery finds the parent by display id among active rows, which are
                        // now only the imported ones; an unknown id sets null. The outer where has
                        // no flag filter, so old rows with that display id change too.
                        sql = string.Format(@"update bas_assess set assess_par_id=(select t.assess_id from bas_assess t where t.assess_display_id='{0}' and t.delete_flag=0) where assess_display_id='{1}'",
                                                EscapeSqlText(item.PAR_ID), EscapeSqlText(item.ASSESS_DISPLAY_ID));
                        OracleOperator.ExecuteNonQuery(conn, sql, ref errMsg);
                        if (string.IsNullOrEmpty(errMsg))
                            count++;
                    }
                }

                // count adds inserts and links: 3 items, 2 of them with a parent, give 5.
                return string.IsNullOrEmpty(errMsg) ? count : -1;
            } catch (Exception ex) {
                errMsg = ex.Message;
                return -1;
            } finally {
                // Any recorded error or exception rolls back the soft-delete and all inserts
                // together.
                if (string.IsNullOrEmpty(errMsg)) {
                    conn.CommitTransaction();
                } else {
                    conn.RollbackTransaction();
                }
                conn.CloseConn();
            }
        }
        /// <summary>
        /// 按照ID进行查找
        /// </summary>
        /// <param name="assess_id"></param>
        /// <returns></returns>
        public ASSESS GetASSESSByID(int assess_id) {
            Expression exp = ASSESS.assess_id == assess_id & ASSESS.delete_flag == "0";
            return exp.ListFirst<ASSESS>();
        }
        /// <summary>
        /// 按照DISP_ID进行查找
        /// </summary>
        /// <param name="assess_display_id"></param>
        /// <returns></returns>
        public ASSESS GetASSESSByDID(string assess_display_id) {
            Expression exp = ASSESS.assess_display_id == assess_display_id & ASSESS.delete_flag == "0";
            return exp.ListFirst<ASSESS>();
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="assess_idList"></param>
        /// <returns></returns>
        public int RemoveASSESS(List<string> assess_idList) {
            // Soft-deletes every row whose id is in the list, including rows that are already
            // deleted.
            Expression exp = ASSESS.assess_id == assess_idList.ToArray();
            return exp.Edit<ASSESS>(o => {
                o.DELETE_FLAG = "1";
            });
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <returns></returns>
        public DataTable ExportAssess() {
            // PAR_ID is '-1' for roots, otherwise the parent's display id, or null when the parent
            // is soft-deleted.
            string sql = @"select assess_id,assess_display_id,assess_name,
                                case
                                    when t1.assess_par_id = -1 then
                                    '-1'
                                    else
                                    (select t2.assess_display_id
                                        from bas_assess t2
                                    where t2.assess_id = t1.assess_par_id
                                        and t2.delete_flag = 0)
                                end as PAR_ID
                       From bas_assess t1 where delete_flag = 0 order by assess_display_id";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="assess"></param>
        /// <returns></returns>
        public int CreateASSESS(ASSESS assess) {
            // New rows always start active.
            assess.DELETE_FLAG = "0";
            return DBContext.Save(assess);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="assess"></param>
        /// <returns></returns>
        public int UpdateASSESS(ASSESS assess) {
            // Matches by id alone, so a soft-deleted row also takes these values; delete_flag
            // itself is left alone.
            Expression exp = ASSESS.assess_id == assess.ASSESS_ID;
            return exp.Edit<ASSESS>(o => {
                o.ASSESS_DISPLAY_ID = assess.ASSESS_DISPLAY_ID;
                o.ASSESS_NAME = assess.ASSESS_NAME;
                o.ASSESS_PAR_ID = assess.ASSESS_PAR_ID;
                o.OPER_ID = assess.OPER_ID;
                o.OPER_TIME = assess.OPER_TIME;
            });
        }

    }
}
