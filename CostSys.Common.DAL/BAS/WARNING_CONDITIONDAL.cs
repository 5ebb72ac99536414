/*
 * Stores and reads warning conditions in Oracle. Each condition is a header row in
 * WARNING_CONDITION, with level rows in WARNING_CONDITION_DETAIL and role links in
 * WARNING_CONDITION_ROLE. Single-row edits, inserts and soft deletes go through Smark.Data
 * expressions. The list query and the combined save build raw SQL text and pass string values
 * through Quote first. SaveWARNING_CONDITION does not update a condition in place: inside one
 * OracleOperator transaction it flags the old header, details and links as deleted, then writes a
 * new header under a new sequence id. Deleted rows stay in the tables with delete_flag 1, and the
 * list query filters them out.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using Smark.Data.Mappings;
using Smark.Data.Querying;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_CONDITIONDAL
    {
        /// <summary>
        /// Runs CommonDAL.InitConnection each time an instance is built, before any of its members
        /// are used; SaveWARNING_CONDITION creates a WARNING_CONDITION_ROLEDAL per role, which
        /// repeats this call.
        /// </summary>
        public WARNING_CONDITIONDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; Convert.ToString turns null into an empty string, so a null value is
        /// written as ''.
        /// </summary>
        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region 序列

        /// <summary>
        /// Draws the next value through a separate CommonDAL call, so the number is used up even if
        /// the caller's transaction later rolls back. The decimal result is turned into text and
        /// parsed, so a value above int.MaxValue throws OverflowException.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_CONDITION.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// Reads the same sequence as WARNING_CONDITION_DETAILDAL.GetSequence, so detail ids from
        /// either class never repeat.
        /// </summary>
        public int GetSequence_detail()
        {
            string sql = "select S_WARNING_CONDITION_DETAIL.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新WARNING_CONDITION
        /// </summary>
        /// <param name="entity">CONDITIONEntity</param>
        /// <returns>影响行数</returns>
        public int UpdateWARNING_CONDITION(CONDITION entity)
        {
           // Matches the row by CONDITION_ID and copies the other seven columns from entity onto
           // it; the key itself is not changed, and the result is the affected-row count reported
           // by Edit.
           Expression exp = CONDITION.condition_id == entity.CONDITION_ID;
           return exp.Edit<CONDITION>(o => { 
                                                 o.CONDITION_TYPE = entity.CONDITION_TYPE; 
                                                 o.MANAGEMENTSYSTEM = entity.MANAGEMENTSYSTEM; 
                                                 o.CONDITION_NAME = entity.CONDITION_NAME; 
                                                 o.STATUS = entity.STATUS; 
                                                 o.DELETE_FLAG = entity.DELETE_FLAG; 
                                                 o.OPER_ID = entity.OPER_ID; 
                                                 o.OPER_TIME = entity.OPER_TIME; 
                                              });
        }
        #endregion

        #region Insert
        /// <summary>
        /// 插入WARNING_CONDITION
        /// </summary>
        /// <param name="entity">CONDITIONEntity</param>
        /// <returns>影响行数</returns>
        public int CreateWARNING_CONDITION(CONDITION entity)
        {
            // New rows are forced to delete_flag "0" whatever the caller set, so they pass the
            // delete_flag = 0 filter used by the queries.
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// 根据ID删除WARNING_CONDITION
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION(List<string> ids)
        {
            // Comparing the column with the array matches the whole id list; matching rows only
            // get DELETE_FLAG "1" and are not physically removed.
            Expression exp = CONDITION.condition_id == ids.ToArray();
            return exp.Edit<CONDITION>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 根据ID删除WARNING_CONDITION
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响行数</returns>
        public int RemoveWARNING_CONDITION(int id)
        {
            // Single-id form of the soft delete above.
            Expression exp = CONDITION.condition_id == id;
            return exp.Edit<CONDITION>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
        #endregion



        /// <summary>
        /// Returns active conditions with type, system and status codes decoded into display
        /// labels, plus the operator's login name. Each filter is appended only when its argument
        /// is non-empty; e.g. management "02" with empty status and name adds only the
        /// managementsystem clause.
        /// </summary>
        public DataTable getWARNING_CONDITIONByParams(string management, string status, string name)
        {
            // The (+) outer join keeps conditions whose oper_id has no bas_user row, with
            // oper_name null; codes without a decode branch show as '-'.
            string sql = @"select t.condition_id, 
                                                   decode(t.condition_type,'1','合同有效期','-') condition_type, 
                                                   decode(t.managementsystem,'01','房产','02','物业','03','酒店','04','零售','05','健康','06','科技','-') managementsystem,
                                                   t.condition_name, 
                                                   decode(t.status,'0','启用','1','禁用','-') status, 
                                                   t.delete_flag, 
                                                   t.oper_id,
                                                   to_char(to_date(t.oper_time,'yyyy-mm-dd HH24:MI:SS'),'yyyy-mm-dd HH24:MI:SS') oper_time,
                                                   t1.login_name oper_name 
                                                   from WARNING_CONDITION t ,bas_user t1
                                            where t.oper_id = t1.user_id(+) and t.delete_flag = 0";
            if (!string.IsNullOrEmpty(management))
            {
                sql += string.Format(" and t.managementsystem = '{0}'", Quote(management));
            }
            if (!string.IsNullOrEmpty(status))
            {
                sql += string.Format(" and t.status = '{0}' ", Quote(status));
            }
            if (!string.IsNullOrEmpty(name))
            {
                // The name filter is a substring match: the quoted text is wrapped in % wildcards.
                sql += string.Format(" and t.condition_name like '%{0}%' ", Quote(name));
            }
            sql += " order by t.managementsystem,t.status,t.oper_time";
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// Replaces a condition, its levels and its role links in one transaction and returns the
        /// number of statements run, or -1 on any failure. For an existing condition with 2 levels
        /// and 1 role that is 3 soft-delete updates + 1 header + 2 details + 1 link = 7; for a new
        /// one with the same lists it is 4. The new condition id is not written back to entity.
        /// </summary>
        public int SaveWARNING_CONDITION(WARNING_CONDITIONEntity entity, List<WARNING_CONDITION_DETAILEntity> mxList, List<WARNING_CONDITION_ROLEEntity> jsList)
        {

            OracleOperator m_optOperator = new OracleOperator();
            int iReVal = 0;
            string errMsg = "";
            try
            {
                // Every ExecuteNonQuery below shares m_optOperator, so the finally block commits
                // or rolls back all of the statements together.
                m_optOperator.BeginTransaction();
               

                // A non-zero id means an edit. The old header, its details and its role links are
                // soft-deleted, and the new data is then inserted as a separate condition instead
                // of updating the old one.
                if (entity.CONDITION_ID != 0)
                {
                   
                    string sql = string.Format("update warning_condition set delete_flag = 1 where condition_id = {0}", entity.CONDITION_ID);
                    OracleOperator.ExecuteNonQuery(m_optOperator, sql, ref errMsg);

                    // Each early return of -1 leaves errMsg set, and that makes the finally block
                    // roll back everything done so far.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return -1;
                    }
                    iReVal++;
                    string sql1 = string.Format("update warning_condition_detail set delete_flag = 1 where condition_id = {0}", entity.CONDITION_ID);
                    OracleOperator.ExecuteNonQuery(m_optOperator, sql1, ref errMsg);

                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return -1;
                    }
                    iReVal++;
                    string sql2 = string.Format("update WARNING_CONDITION_ROLE set delete_flag = 1 where condition_id = {0}", entity.CONDITION_ID);
                    OracleOperator.ExecuteNonQuery(m_optOperator, sql2, ref errMsg);

                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return -1;
                    }
                    iReVal++;
                }

                // The header id comes from the sequence outside the transaction, so a failed save
                // still uses up sequence values.
                int id = GetSequence();
                
               
                // Status and delete_flag are always written as '0', whatever entity.STATUS holds;
                // oper_time is the current time as yyyyMMddHHmmss text.
                string sql3 = string.Format(@"insert into warning_condition (condition_id, condition_type, managementsystem, condition_name, status, delete_flag, oper_id, oper_time)
                                                        values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', {6}, '{7}')",
                    id, Quote(entity.CONDITION_TYPE), Quote(entity.MANAGEMENTSYSTEM), Quote(entity.CONDITION_NAME),  "0", "0", entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));

                OracleOperator.ExecuteNonQuery(m_optOperator, sql3, ref errMsg);

                if (!string.IsNullOrEmpty(errMsg))
                {
                    return -1;
                }
                  iReVal++;
               
                // The caller's detail entities are changed in place: their display labels are
                // replaced by codes before insert. A null list throws inside the try, which is
                // caught and rolled back.
                foreach (WARNING_CONDITION_DETAILEntity mx in mxList)
                {
                    int mx_id = GetSequence_detail();

                    // Translates the level label into a code from '1' to '4', the reverse of the
                    // decode in WARNING_CONDITION_DETAILDAL.getWARNING_CONDITION_DETAILByID. A
                    // value that matches no case, such as one already given as a code, is stored
                    // unchanged.
                    switch (mx.CONDITION_LEVEL)
                    {
                        case "一级预警":
                            mx.CONDITION_LEVEL = "1";
                            break;
                        case "二级预警":
                            mx.CONDITION_LEVEL = "2";
                            break;
                        case "三级预警":
                            mx.CONDITION_LEVEL = "3";
                            break;
                        case "四级预警":
                            mx.CONDITION_LEVEL = "4";
                            break;
                    }

                    // Maps the five comparison labels to codes '1' to '5' in the same way;
                    // unmatched values are stored unchanged.
                    switch (mx.COMPARE)
                    {
                        case "大于,小于":
                            mx.COMPARE = "1";
                            break;
                        case "大于等于,小于等于":
                            mx.COMPARE = "2";
                            break;
                        case "等于":
                            mx.COMPARE = "3";
                            break;
                        case "大于等于,小于":
                            mx.COMPARE = "4";
                            break;
                        case "大于,小于等于":
                            mx.COMPARE = "5";
                            break;
                    }

                    // Only one condition expression is mapped, to '1'; any other value is stored
                    // as given.
                    switch (mx.CONDITION)
                    {
                        case "合同终止日期-当前日期":
                            mx.CONDITION = "1";
                            break;
                    }
                    // The min and max values are formatted into the SQL unquoted, as numbers,
                    // while level, condition, compare and level_flag go in as quoted text.
                    string sql4 = string.Format(@"insert into warning_condition_detail (condition_detail_id, condition_id, condition_level, condition, compare, compare_minvalue, compare_maxvalue, delete_flag, oper_id, oper_time, level_flag)
                                                                values ({0}, {1}, '{2}', '{3}', '{4}', {5}, {6}, '{7}', {8}, '{9}', '{10}')",
                                    mx_id, id, Quote(mx.CONDITION_LEVEL), Quote(mx.CONDITION), Quote(mx.COMPARE), mx.COMPARE_MINVALUE, mx.COMPARE_MAXVALUE, "0", entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"), Quote(mx.LEVEL_FLAG));

                    OracleOperator.ExecuteNonQuery(m_optOperator, sql4, ref errMsg);

                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return -1;
                    }
                    iReVal++;
                }

                foreach (WARNING_CONDITION_ROLEEntity js in jsList)
                {
                    // Link ids come from the S_WARNING_CONDITION_ROLE sequence through a new
                    // WARNING_CONDITION_ROLEDAL, also outside the transaction.
                    int js_id = new WARNING_CONDITION_ROLEDAL().GetSequence();
                    string sql5 = string.Format(@"insert into warning_condition_role (id, condition_id, role_id, delete_flag, oper_id, oper_time)
                                                                values ({0}, {1}, {2}, '{3}', {4}, '{5}')",
                                    js_id, id, js.ROLE_ID, "0", entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));

                    OracleOperator.ExecuteNonQuery(m_optOperator, sql5, ref errMsg);

                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        return -1;
                    }
                    iReVal++;
                }

                return iReVal;
            }
            catch (Exception ex)
            {
                // Any exception ends in -1. Setting errMsg to the exception message is what makes
                // the finally block roll back.
                errMsg = ex.Message;
                return -1;
            }
            finally
            {
                // Commits only when no step reported or threw an error, then closes the connection
                // in either case.
                if (string.IsNullOrEmpty(errMsg))
                {
                    m_optOperator.CommitTransaction();
                }
                else
                {
                    m_optOperator.RollbackTransaction();
                }
                m_optOperator.CloseConn();
            }
        
        }
    }
}
