/*
 * Keeps the links between users and cost objects in bas_obj_user_role. Single-row reads and writes
 * use Smark.Data with soft deletion on DELETE_FLAG. Two raw queries list the users of an object or
 * the objects of a user. One method replaces a user's whole set of links inside a single
 * OracleOperator transaction, drawing each new id from the S_BAS_OBJ_USER_ROLE sequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CostSys.DataAccess.Entities.BAS;
using Smark.Data;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.BAS
{
    public class OBJ_USER_ROLEDAL
    {
        public OBJ_USER_ROLEDAL()
        {
            CommonDAL.InitConnection();
      }

        /// <summary>
        /// get sequence
        /// </summary>
        public int GetSequence()
        {
            string sql = "select S_BAS_OBJ_USER_ROLE.NEXTVAL from dual";
            return int.Parse(new CommonDAL().QueryResult<decimal>(sql).ToString());

        }
        /// <summary>获取数据</summary>
        public IList<OBJ_USER_ROLE> GetAllOBJ_USER_ROLEList()
        {
            Expression e = OBJ_USER_ROLE.delete_flag == "0";
            return e.List<OBJ_USER_ROLE>();
        }
        public OBJ_USER_ROLE GetOBJ_USER_ROLEByID(int id)
        {
            Expression e = OBJ_USER_ROLE.id == id & OBJ_USER_ROLE.delete_flag == "0";
            return e.ListFirst<OBJ_USER_ROLE>();
        }

        public OBJ_USER_ROLE GetOBJ_USER_ROLEByOUID(int obj_id,int user_id)
        {
            // Finds the live link for one object and user pair; if there are duplicates, the first
            // match is returned.
            Expression e = OBJ_USER_ROLE.obj_id == obj_id & OBJ_USER_ROLE.user_id == user_id & OBJ_USER_ROLE.delete_flag == "0";
            return e.ListFirst<OBJ_USER_ROLE>();
        }
        public DataTable GetOBJ_USER_ROLEByOID(int obj_id)
        {
            // Lists the live links of one object with each user's name and login, sorted by user
            // name.
            string sql = string.Format(@"select a.obj_id, b.user_id, b.user_name, b.login_name from bas_obj_user_role a, bas_user b
                                            where a.user_id = b.user_id
                                              and a.obj_id = {0}
                                              and a.delete_flag = '0'
                                            order by b.user_name
                                            ", obj_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        public DataTable GetOBJ_USER_ROLEByUID(int user_id)
        {
            // Joins to cost_obj so that a link whose cost object is soft-deleted is left out. Only
            // obj_id is returned.
            string sql = string.Format(@"select c.obj_id From bas_obj_user_role a,cost_obj c
                                                where a.obj_id = c.obj_id and a.user_id = {0} and a.delete_flag = 0 and c.delete_flag = 0", user_id);
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>修改数据</summary>
        /// <param name="user_id">ID</param>
        /// <param name="obj_lst">项目ID列表</param>
        public int UpdateOBJ_USER_ROLE(int user_id, List<string> obj_lst)
        {

            // The delete and every insert run on this one operator's transaction, so a failure
            // part-way also rolls back the delete.
            OracleOperator oracleOperator = new OracleOperator();
            string strError = "";
            int n_rows = 0;
            try
            {

                oracleOperator.BeginTransaction(); 
                // A hard delete of all the user's rows, soft-deleted ones included, so the list
                // passed in becomes the user's complete set. An empty list leaves the user with no
                // links and returns 0.
                string sql = string.Format(@"delete bas_obj_user_role where user_id = {0}",user_id);
                OracleOperator.ExecuteNonQuery(oracleOperator, sql, ref strError);
                if (!(string.IsNullOrEmpty(strError))) return -1;

                foreach (var item in obj_lst)
                {
                    // GetSequence queries through a new CommonDAL rather than this transaction.
                    // Oracle sequence values are not given back on rollback, so a failed call
                    // still uses them up.
                    int _id = GetSequence();              
                    // Each row is live, with is_key '0', oper_id 0 and oper_time as a local
                    // yyyyMMddHHmmss stamp. int.Parse throws on a non-numeric item, which lands in
                    // the catch and leads to a rollback.
                    string addsql = string.Format(@"insert into bas_obj_user_role (id, delete_flag, obj_id, user_id, is_key, oper_id, oper_time)
                                                        values ({0}, '{1}', {2}, {3}, '{4}', {5}, '{6}')",_id,"0",int.Parse(item),user_id,"0","0",DateTime.Now.ToString("yyyyMMddHHmmss"));
                    OracleOperator.ExecuteNonQuery(oracleOperator, addsql, ref strError);
                    if (!(string.IsNullOrEmpty(strError))) return -1;
                    if (string.IsNullOrEmpty(strError)) n_rows++;
                }
                // Returns the number of inserted rows, for example 3 for three object ids; -1
                // signals failure.
                return n_rows;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return -1;
            }
            finally
            {
                // After an error, strError holds a message, so the work is rolled back; otherwise
                // it is committed. Either way the connection is closed afterwards.
                if (string.IsNullOrEmpty(strError))
                {
                    oracleOperator.CommitTransaction();
                }
                else
                {
                    oracleOperator.RollbackTransaction();
                }
                oracleOperator.CloseConn();
            }
        }

        /// <summary>更新数据</summary>
        /// <param name="obj_user_role">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int UpdateOBJ_USER_ROLE(OBJ_USER_ROLE obj_user_role)
        {
            // The match is on ID alone, so a soft-deleted link can still be edited.
            Expression e = OBJ_USER_ROLE.id == obj_user_role.ID;
            return e.Edit<OBJ_USER_ROLE>(o => {
            o.OBJ_ID = obj_user_role.OBJ_ID;
            o.USER_ID = obj_user_role.USER_ID;
            o.OPER_ID = obj_user_role.OPER_ID;
            o.OPER_TIME = obj_user_role.OPER_TIME;
            o.IS_KEY = obj_user_role.IS_KEY;
            });
        }


        /// <summary>新建数据</summary>
        /// <param name="obj_user_role">数据</param>
        /// <returns>0/1:失败/成功</returns>
        public int CreateOBJ_USER_ROLE(OBJ_USER_ROLE obj_user_role)
        {
            obj_user_role.DELETE_FLAG = "0";
            return DBContext.Save(obj_user_role);
        }

        /// <summary>删除数据</summary>
        /// <param name="idList">数据ID列表</param>
        public int RemoveOBJ_USER_ROLE(List<string> idList)
        {
            // Soft-deletes every listed id by setting DELETE_FLAG to "1".
            Expression e = OBJ_USER_ROLE.id == idList.ToArray();
            return e.Edit<OBJ_USER_ROLE>(o => { o.DELETE_FLAG = "1"; });
        }
        public int RemoveOBJ_USER_ROLE(int id)
        {
            Expression e = OBJ_USER_ROLE.id == id;
            return e.Edit<OBJ_USER_ROLE>(o => { o.DELETE_FLAG = "1"; });
        }

    }
}
