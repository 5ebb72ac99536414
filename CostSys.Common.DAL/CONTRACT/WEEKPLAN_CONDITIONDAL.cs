/*
 * Reads and writes a contract's rolling-plan signing conditions, kept as a header row in
 * contract_wp_condition with key/value detail rows in CONTRACT_WP_CONDITION_DETAIL. The reads
 * build SQL text, run it through CommonDAL and return the first table of the result. Removal only
 * sets DELETE_FLAG to 1, and every read skips flagged rows. Saving is the one multi-statement
 * path: it runs the header and detail statements on a single OracleOperator transaction so they
 * commit or roll back together. String values pass through EscapeSql before being placed inside
 * quoted SQL literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CostSys.Business.Entities.CONTRACT;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 滚动计划签约条件DAL
    /// </summary>
    public class WEEKPLAN_CONDITIONDAL
    {
        /// <summary>
        /// 获取滚动计划签约条件列表
        /// </summary>
        /// <param name="obj_id">合同ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_CONDITIONLst(int obj_id)
        {
            // The inner joins to COST_OBJ and BAS_USER drop any condition whose object or operator
            // row is missing instead of returning it with blank names; the operator's LOGIN_NAME
            // comes back as oper_name.
            string sql = string.Format(@"select t.*,t1.OBJ_NAME,t2.LOGIN_NAME oper_name
                                                From contract_wp_condition t,COST_OBJ t1,BAS_USER t2 
                                                where t.OBJ_ID = t1.OBJ_ID and t.OPER_ID = t2.USER_ID
                                                and t.OBJ_ID = {0} and t.DELETE_FLAG = 0", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 获取滚动计划签约条件
        /// </summary>
        /// <param name="obj_id">合同ID</param>
        /// <returns></returns>
        public DataTable GetWEEKPLAN_CONDITIONByOBJID(int obj_id)
        {
            // Returns one row per live detail, each carrying its header's name and OBJ_ID; only
            // headers with STATUS 0 count, and a header with no live details yields no rows at
            // all.
            string sql = string.Format(@"select t.CONDITION_NAME,t.OBJ_ID,t1.* From CONTRACT_WP_CONDITION t,CONTRACT_WP_CONDITION_DETAIL t1
                                            where t.CONDITION_ID = t1.CONDITION_ID
                                              and t.STATUS = 0 and t.DELETE_FLAG = 0 and t1.DELETE_FLAG = 0
                                              and t.OBJ_ID = {0}", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 删除滚动计划签约条件
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public int RemoveWEEKPLAN_CONDITION(string id)
        {
            // Flags the header only; its details keep DELETE_FLAG 0, but
            // GetWEEKPLAN_CONDITIONByOBJID still hides them because its join requires a live
            // header.
            string sql = string.Format("update contract_wp_condition set DELETE_FLAG = 1 where CONDITION_ID = '{0}'", EscapeSql(id));
            return new CommonDAL().ExeSQLOperate(sql);
        }

        /// <summary>
        /// 创建或者修改滚动计划签约条件
        /// </summary>
        /// <param name="entity">签约条件实体类</param>
        /// <param name="mxList">签约条件明细实体类</param>
        /// <returns></returns>
        public int SaveWEEKPLAN_CONDITION(WEEKPLAN_CONDITIONEntity entity, List<WEEKPLAN_CONDITION_DETAILEntity> mxList)
        {
            // One operator carries the whole save, and msg doubles as the failure signal that the
            // finally block reads to choose between commit and rollback.
            OracleOperator oOracleOperator = new OracleOperator();
            int count = 0;
            string msg = string.Empty;
            try
            {
                oOracleOperator.BeginTransaction();
                // A non-empty CONDITION_ID selects the edit path; null or empty selects the insert
                // path with freshly generated GUID keys.
                if (!string.IsNullOrEmpty(entity.CONDITION_ID))
                {
                    string sqlUpdate = string.Format("update contract_wp_condition set condition_name = '{1}' where condition_id = '{0}'", EscapeSql(entity.CONDITION_ID), EscapeSql(entity.CONDITION_NAME));
                    // ExecuteNonQuery reports an error by filling msg; returning -1 leaves msg
                    // set, so the finally block rolls back everything run so far.
                    OracleOperator.ExecuteNonQuery(oOracleOperator, sqlUpdate, ref msg);
                    if (!string.IsNullOrEmpty(msg))
                        return -1;
                    // count tallies statements run, not rows changed: an edit with three details
                    // of which two carry IDs returns 3, the header plus two.
                    count++;

                    foreach (WEEKPLAN_CONDITION_DETAILEntity item in mxList)
                    {
                        // Only details that already have an ID are written, and only their
                        // CONDITION_VALUE; this path neither inserts nor removes details and
                        // leaves CONDITION_KEY as it is.
                        if (!string.IsNullOrEmpty(item.CONDITION_DETAIL_ID))
                        {
                            string sqlChildUpdate = string.Format("update contract_wp_condition_detail set condition_value = '{1}' where condition_detail_id = '{0}'",
                                                                    EscapeSql(item.CONDITION_DETAIL_ID), EscapeSql(item.CONDITION_VALUE));
                            OracleOperator.ExecuteNonQuery(oOracleOperator, sqlChildUpdate, ref msg);
                            if (!string.IsNullOrEmpty(msg))
                                return -1;
                            count++;
                        }
                    }
                }
                else
                {
                    // The header key is generated here so each detail insert below can carry it as
                    // its parent reference.
                    string conditionid = Guid.NewGuid().ToString();
                    // The INSERT lists no columns, so its values match by position and must follow
                    // the table's column order; the stamp is local time as a 14-character
                    // yyyyMMddHHmmss string.
                    string sqlAdd = string.Format("INSERT INTO contract_wp_condition VALUES('{0}','{1}',{2},'0','0',{3},'{4}')",
                                                    conditionid, EscapeSql(entity.CONDITION_NAME), entity.OBJ_ID, entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    OracleOperator.ExecuteNonQuery(oOracleOperator, sqlAdd, ref msg);
                    if (!string.IsNullOrEmpty(msg))
                        return -1;
                    count++;

                    foreach (WEEKPLAN_CONDITION_DETAILEntity item in mxList)
                    {
                        string conditiondetailid = Guid.NewGuid().ToString();
                        // Each detail gets its own GUID, the new parent conditionid, the header's
                        // operator and a fresh stamp; a new header with two details returns 3.
                        string sqlChildAdd = string.Format("INSERT INTO CONTRACT_WP_CONDITION_DETAIL VALUES('{0}','{1}','{2}','{3}','0',{4},'{5}')", conditiondetailid,
                            conditionid, EscapeSql(item.CONDITION_KEY), EscapeSql(item.CONDITION_VALUE), entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                        OracleOperator.ExecuteNonQuery(oOracleOperator, sqlChildAdd, ref msg);
                        if (!string.IsNullOrEmpty(msg))
                            return -1;
                        count++;
                    }
                }
                return count;
            }
            catch(Exception ex)
            {
                // Setting msg from the exception makes the finally block roll back.
                msg = ex.Message;
                return -1;
            }
            finally
            {
                // Runs after every return above: an empty msg commits, anything else rolls back,
                // and then the connection is closed.
                if (string.IsNullOrEmpty(msg))
                {
                    oOracleOperator.CommitTransaction();
                }
                else
                {
                    oOracleOperator.RollbackTransaction();
                }
                oOracleOperator.CloseConn();
            }
        }

        /// <summary>
        /// 根据签约条件ID获取签约条件明细
        /// </summary>
        /// <param name="id">签约条件ID</param>
        /// <returns></returns>
        public DataTable getWEEKPLAN_CONDITION_DETAILByID(string id)
        {
            // Matches on CONDITION_ID and the detail's own flag only, so details of a flagged
            // header are still returned here.
            string sql = string.Format("select * From contract_wp_condition_detail where CONDITION_ID = '{0}' AND DELETE_FLAG = 0", EscapeSql(id));
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so it's becomes it''s inside a quoted literal; null
            // passes through, and string.Format writes it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
