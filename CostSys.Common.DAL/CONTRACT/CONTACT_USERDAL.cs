/*
 * Keeps the contract contact user table with soft deletes: queries return only rows whose
 * delete_flag is "0", and removals set it to "1" instead of deleting rows. Single-row reads and
 * edits use Smark.Data expressions. Phone and OpenID lookups build SQL text that joins the supply
 * table, with quotes escaped by SqlText. ImportCONTACT_User replaces the whole active set in one
 * OracleOperator transaction. It soft-deletes every existing row, then inserts each imported user
 * with a fresh sequence key, and the finally block commits or rolls back depending on whether an
 * error message was recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities;
using Smark.Data;
using CostSys.Business.Entities;
using CostSys.DataAccess.Entities.CONTRACT;

using CostSys.Common.Utility.Helper;
using System.Data;
using Smark;
using CostSys.Business.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 合同接收人员表:CONTACT_USER
    /// </summary>
    public class CONTACT_USERDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CONTACT_USERDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTACT_USER集合的序列
        /// </summary>
        public int GetSequence()
        {
            string cmdText = "select S_CONTRACT_CONTACT_USER.NEXTVAL from dual";
            CommonDAL db = new CommonDAL();
            // Same decimal-to-int parse as the other sequence readers; a value above int range
            // throws.
            return int.Parse(db.QueryResult<decimal>(cmdText).ToString());
        }

        /// <summary>
        /// 获取CONTACT_USER集合
        /// </summary>
        public IList<CONTACT_USER> GetAllCONTACT_USERList()
        {
            Expression expr;
            expr = CONTACT_USER.delete_flag == "0";
            return expr.List<CONTACT_USER>();
        }

        /// <summary>
        /// 通过用户ID获取CONTACT_USer实体
        /// </summary>
        public CONTACT_USER GetCONTACT_USERByID(int user_id)
        {
            Expression expr;
            // & joins both conditions, and ListFirst gives the first active row with that id.
            expr = CONTACT_USER.user_id == user_id & CONTACT_USER.delete_flag == "0";
            return expr.ListFirst<CONTACT_USER>();
        }

        /// <summary>
        /// 修改CONTACT_USER
        /// </summary>
        public int UpdateCONTACT_USER(CONTACT_USER contact_user)
        {
            // 修改CONTACT_USER
            Expression expr;
            // The lambda copies every listed field onto the matched rows, DELETE_FLAG included, so
            // an entity carrying "1" soft-deletes the row.
            expr = CONTACT_USER.user_id == contact_user.USER_ID;

            return expr.Edit<CONTACT_USER>(o =>
            {
                o.USER_ID = contact_user.USER_ID;
                o.USER_NAME = contact_user.USER_NAME;
                o.USER_TYPE = contact_user.USER_TYPE;
                o.USER_SUPPLY_ID = contact_user.USER_SUPPLY_ID;
                o.USER_PHONE = contact_user.USER_PHONE;
                o.USER_OPENID = contact_user.USER_OPENID;
                o.DELETE_FLAG = contact_user.DELETE_FLAG;
                o.OPER_ID = contact_user.OPER_ID;
                o.OPER_TIME = contact_user.OPER_TIME;
            });
        }

        /// <summary>
        /// 添加CONTACT_USER
        /// </summary>
        public int CreateCONTACT_USER(CONTACT_USER contact_user)
        {
            // New rows are forced active so that the "0" filters in the read methods find them.
            contact_user.DELETE_FLAG = "0";
            return DBContext.Save(contact_user);
        }


        /// <summary>
        /// 通过联系方式获取用户
        /// </summary>
        public DataTable GetCONTACT_USERByPhone(string user_phone)
        {
            // The inner join to bas_supply drops users without a matching supply row; SqlText
            // turns O'Neil into O''Neil, so the literal stays closed.
            string sql = string.Format(@"select a.*,b.supply_name user_supply_name From contract_CONTACT_USER a,bas_supply b
                                                where a.user_supply_id = b.supply_id and user_phone = '{0}' and a.delete_flag = {1}"
                , SqlText(user_phone), "0");
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }


        /// <summary>
        /// 通过OPEN_ID获取用户
        /// </summary>
        public DataTable GetCONTACT_USERByOPEN_ID(string open_id)
        {
            // Same join and escaping as the phone lookup, keyed on user_openid.
            string sql = string.Format(@"select a.*,b.supply_name user_supply_name From contract_CONTACT_USER a,bas_supply b
                                                where a.user_supply_id = b.supply_id and user_openid = '{0}' and a.delete_flag = {1}"
                , SqlText(open_id), "0");
            return new CommonDAL().GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 删除合同接收人员
        /// </summary>
        public int RemoveCONTACT_USER(List<string> user_idList)
        {
            Expression expr;
            // Matching against an array picks every listed id at once; the rows stay in the table,
            // flagged "1".
            expr = CONTACT_USER.user_id == user_idList.ToArray();

            return expr.Edit<CONTACT_USER>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 删除合同接收人员
        /// </summary>
        public int RemoveCONTACT_USER(int user_id)
        {
            Expression expr;
            expr = CONTACT_USER.user_id == user_id;

            return expr.Edit<CONTACT_USER>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        public int ImportCONTACT_User(List<CONTACT_USEREntity> list)
        {
            OracleOperator oo = new OracleOperator();
            string error = "";
            int result = 0;
            try
            {
                oo.BeginTransaction();

                // Every existing row is marked removed first, so after a commit only the imported
                // users are active.
                string cmdText = string.Format(@"update contract_contact_user set delete_flag = '{0}'", 1);
                OracleOperator.ExecuteNonQuery(oo, cmdText, ref error);

                foreach (CONTACT_USEREntity user in list)
                {
                    int user_id = GetSequence();
                    // With no column list, the values must follow the table's column order, with
                    // delete_flag fixed at "0".
                    string cmdText2 = string.Format(@"insert into contract_contact_user values ({0},'{1}','{2}',{3},'{4}','{5}','{6}',{7},'{8}')"
                        , user_id, SqlText(user.USER_NAME), SqlText(user.USER_TYPE), user.USER_SUPPLY_ID, SqlText(user.USER_PHONE), SqlText(user.USER_OPENID)
                        , "0", user.OPER_ID, SqlText(user.OPER_TIME));
                    OracleOperator.ExecuteNonQuery(oo, cmdText2, ref error);
                    // A failed insert leaves error non-empty, so the finally block rolls back the
                    // earlier inserts and the mass update.
                    if (!string.IsNullOrEmpty(error)) return -1;
                    result++;
                }
                // The count of inserted rows: three users give 3, and an empty list gives 0 but
                // still commits the mass soft-delete.
                return result;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                // The transaction is committed only when no error text was recorded; otherwise it
                // is rolled back, and the connection is closed in both cases.
                if (string.IsNullOrEmpty(error)) oo.CommitTransaction();
                else oo.RollbackTransaction();
                oo.CloseConn();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null passes through unchanged, and each single quote is doubled for use inside a SQL
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
