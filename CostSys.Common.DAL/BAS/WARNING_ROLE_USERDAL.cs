/*
 * Data access for the links between warning roles and users, built the same way as the
 * role-company layer. Single-row edits, creates and soft deletes go through Smark.Data
 * expressions. SaveWARNING_ROLE_USER replaces a role's whole user set in one OracleOperator
 * transaction, taking ids from the S_WARNING_ROLE_USER sequence. Removal only sets DELETE_FLAG to
 * "1", and both list methods return rows flagged 0 for one role.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using Smark.Data.Mappings;
using CostSys.Common.DAL;
using CostSys.Common.Utility;
using CostSys.DataAccess.Entities;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility.Helper;
using CostSys.Business.Entities.BAS;

namespace CostSys.Common.DAL.BAS
{
    public class WARNING_ROLE_USERDAL
    {

        /// <summary>
        /// Each construction runs CommonDAL.InitConnection before this instance makes any data
        /// call.
        /// </summary>
        public WARNING_ROLE_USERDAL()
        {
            CommonDAL.InitConnection();
        }
        /// <summary>
        /// Parses the decimal NEXTVAL through its text form; a value of 8 becomes 8.
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_WARNING_ROLE_USER.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());
        }

        /// <summary>
        /// Matches on ID and copies role, user, delete flag, operator and time from the entity. ID
        /// is left unchanged.
        /// </summary>
        public int UpdateWARNING_ROLE_USER(WARNING_ROLE_USER entity)
        {
            Expression exp = WARNING_ROLE_USER.id == entity.ID;

            return exp.Edit<WARNING_ROLE_USER>(o =>
            {
                o.ROLE_ID = entity.ROLE_ID;
                o.USER_ID = entity.USER_ID;
                o.DELETE_FLAG = entity.DELETE_FLAG;
                o.OPER_ID = entity.OPER_ID;
                o.OPER_TIME = entity.OPER_TIME;
            });
        }

        /// <summary>
        /// 创建预警角色用户信息
        /// </summary>
        /// <param name="entity">WARNING_ROLE_USER实体</param>
        /// <returns>创建结果</returns>
        public int CreateWARNING_ROLE_USER(WARNING_ROLE_USER entity)
        {
            // New rows always start active, whatever flag the entity carried.
            entity.DELETE_FLAG = "0";
            return DBContext.Save(entity);
        }


        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="glide_noList">主键ID列表</param>
        /// <returns>删除结果</returns>
        public int RemoveWARNING_ROLE_USER(List<string> glide_noList)
        {
            // Every row whose id appears in glide_noList is flagged "1", not deleted.
            Expression exp = WARNING_ROLE_USER.id == glide_noList.ToArray();
            return exp.Edit<WARNING_ROLE_USER>(o => o.DELETE_FLAG = "1");
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="glide_no">主键ID列</param>
        /// <returns>删除结果</returns>
        public int RemoveWARNING_ROLE_USER(int glide_no)
        {
            Expression exp = WARNING_ROLE_USER.id == glide_no;
            return exp.Edit<WARNING_ROLE_USER>(o => o.DELETE_FLAG = "1");
        }

        public int RemoveWARNING_ROLE_USERByRID(int rid)
        {
            // Flags all of the role's rows as removed.
            Expression exp = WARNING_ROLE_USER.role_id == rid;
            return exp.Edit<WARNING_ROLE_USER>(o => o.DELETE_FLAG = "1");
        }

        public IList<WARNING_ROLE_USER> GetWARNING_ROLE_USERLst(int rid)
        {
            // Returns only active rows for the role.
            Expression exp = WARNING_ROLE_USER.delete_flag == "0" & WARNING_ROLE_USER.role_id==rid;

            return exp.List<WARNING_ROLE_USER>();
        }

        /// <summary>
        /// Soft-deletes the role's existing rows, then inserts one active row per entry with a new
        /// sequence id and a 14-digit yyyyMMddHHmmss time, all in one transaction. Two users return
        /// 3 and an empty list returns 1. A failed statement or an exception returns -1 and rolls
        /// back.
        /// </summary>
        public int SaveWARNING_ROLE_USER(int id, List<WARNING_ROLE_USEREntity> userLst)
        {
            OracleOperator oracleOp = new OracleOperator();
            int rows = 0;
            string err = "";
            try
            {
                oracleOp.BeginTransaction();

                string sqlDelete = string.Format("update warning_role_user set delete_flag = 1 where role_id = {0}", id);
                OracleOperator.ExecuteNonQuery(oracleOp, sqlDelete, ref err);
                // err, not an exception, signals a failed statement. Leaving it set here makes the
                // finally block roll back.
                if (!string.IsNullOrEmpty(err)) return -1;

                rows++;
                foreach (WARNING_ROLE_USEREntity entity in userLst)
                {
                    int sid = GetSequence();
                    string sqlInsert = string.Format(@"insert into warning_role_user (id, role_id, user_id, delete_flag, oper_id, oper_time)
                                                            values ({0}, {1}, {2}, '{3}', {4}, '{5}')", sid, id, entity.USER_ID, XHelper.WG_DELETE_0, entity.OPER_ID, DateTime.Now.ToString("yyyyMMddHHmmss"));

                    OracleOperator.ExecuteNonQuery(oracleOp, sqlInsert, ref err);
                    if (!string.IsNullOrEmpty(err)) return -1;
                    rows++;
                }
                return rows;
            }
            catch (Exception e)
            {
                err = e.Message;
                return -1;
            }
            finally
            {
                // An empty err commits and anything else rolls back. The connection is closed in
                // every case.
                if (string.IsNullOrEmpty(err))
                {
                    oracleOp.CommitTransaction();
                }
                else
                {
                    oracleOp.RollbackTransaction();
                }
                oracleOp.CloseConn();
            }
        }

        public DataTable getWARNING_ROLE_USERLstByRID(int rid)
        {
            // Outer join, so a link whose user is missing from bas_user still appears, with null
            // name columns.
            string sql = string.Format(@"select t.* ,t1.user_name,t1.login_name,t1.user_no From warning_role_user t,bas_user t1
                                                where t.user_id = t1.user_id(+) and t.delete_flag =0 and t.role_id = {0}", rid);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }
    }
}
