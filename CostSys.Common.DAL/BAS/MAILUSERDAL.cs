/*
 * Maintains the SMS and e-mail recipient settings in bas_mailuser: lookups, a filtered search,
 * single-row edits, soft deletes and a bulk import. Reads use the Expression builder or raw SQL
 * through CommonDAL, and text placed in raw SQL is passed through EscapeSql, which doubles single
 * quotes. The department list for GetMAILUSERByOID is first rebuilt by QuoteInList into a quoted
 * IN list. ImportMailUser flags every existing row deleted and inserts the new list inside one
 * OracleOperator transaction, committing only when no error message was recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smark.Data;
using CostSys.DataAccess.Entities.BAS;
using CostSys.Common.Utility;
using CostSys.Common.Utility.Helper;

namespace CostSys.Common.DAL.BAS
{
    public class MAILUSERDAL
    {
        public MAILUSERDAL()
        {
            CommonDAL.InitConnection();
        }
        #region 获取最大Sequence
        /// <summary>
        ///  获取最大Sequence
        /// </summary>
        /// <returns></returns>
        public int GetSequence()
        {
            string sqlstr = "select s_bas_mailuser.NEXTVAL from dual";
            // Same decimal-to-int conversion and overflow limit as the company sequence.
            return int.Parse((new CommonDAL()).QueryResult<decimal>(sqlstr).ToString());
        }
        #endregion

        #region 获取 短信邮件用户配置对象
        /// <summary>
        /// 获取 短信邮件用户配置对象
        /// </summary>
        /// <returns></returns>
        public IList<MAILUSER> GetAllList()
        {
            Expression exp = null;
            exp = MAILUSER.delete_flag == "0";
            return exp.List<MAILUSER>();
        }
        #endregion

        #region 获取短信邮件用户配置
        /// <summary>
        /// 获取短信邮件用户配置
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="deptlst">可查看项目部门List</param>
        /// <returns></returns>
        public DataTable GetMAILUSERByOID(int obj_id, string deptlst)
        {
            // QuoteInList turns "A, B" into 'A','B'; a null deptlst formats as nothing, leaving an
            // empty IN list.
            string sql = string.Format(@"select * From bas_mailuser where obj_id = {0} and dept in ({1}) and delete_flag = 0", obj_id, QuoteInList(deptlst));
            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        #endregion

        #region 获取短信邮件用户配置对象
        /// <summary>
        /// 获取短信邮件用户配置对象
        /// </summary>
        /// <param name="user_id"></param>
        /// <returns></returns>
        public IList<MAILUSER> GetMAILUSERByID(int user_id)
        {
            Expression exp = null;
            exp = MAILUSER.user_id == user_id
                     & MAILUSER.delete_flag == "0";
            return exp.List<MAILUSER>();
        }
        #endregion

        #region 获取短信邮件用户配置Table
        /// <summary>
        /// 获取短信邮件用户配置Table
        /// </summary>
        /// <param name="obj_id"></param>
        /// <param name="user_name"></param>
        /// <param name="dept"></param>
        /// <param name="phone"></param>
        /// <param name="e_mail"></param>
        /// <returns></returns>
        public DataTable GetMailUserByParams(int obj_id, string user_name, string dept, string phone, string e_mail)
        {
            // The inner join with cost_obj drops recipients whose obj_id has no cost_obj row.
            string sql = string.Format(@"select t.*,b.obj_name From bas_mailuser t ,cost_obj b 
                                                where t.obj_id = b.obj_id and t.delete_flag = '0' ");
            // An obj_id of 0 means no project filter; each filter below is appended only when its
            // value is given.
            if (obj_id != 0)
            {
                sql += string.Format(@" and t.obj_id = {0}", obj_id);
            }
            if (!string.IsNullOrEmpty(user_name))
            {
                // EscapeSql doubles quotes only, so % or _ in the search text still act as LIKE
                // wildcards.
                sql += string.Format(@" and t.user_name like '%{0}%'", EscapeSql(user_name));
            }
            if (!string.IsNullOrEmpty(dept))
            {
                sql += string.Format(@" and t.dept = '{0}'", EscapeSql(dept));
            }
            if (!string.IsNullOrEmpty(phone))
            {
                sql += string.Format(@" and t.phone like '%{0}%'", EscapeSql(phone));
            }
            if (!string.IsNullOrEmpty(e_mail))
            {
                sql += string.Format(@" and t.e_mail like '%{0}%'", EscapeSql(e_mail));
            }

            return (new CommonDAL()).GetDataSet(sql).Tables[0];
        }
        #endregion

        #region 创建 短信邮件用户配置对象
        /// <summary>
        ///  创建 短信邮件用户配置对象
        /// </summary>
        /// <param name="mailuser"></param>
        /// <returns></returns>
        public int CreateMAILUSER(MAILUSER mailuser)
        {
            // Forces the new row to be live on the caller's object.
            mailuser.DELETE_FLAG = "0";
            return Smark.Data.DBContext.Save(new Smark.Data.Mappings.DataObject[] { mailuser });
        }
        #endregion

        #region 修改 短信邮件用户配置对象
        /// <summary>
        /// 修改 短信邮件用户配置对象
        /// </summary>
        /// <param name="mailuser"></param>
        /// <returns></returns>
        public int UpdateMAILUSER(MAILUSER mailuser)
        {
            Expression exp = null;
            // user_id is the row key here, and the edit ignores delete_flag.
            exp = MAILUSER.user_id == mailuser.USER_ID;
            return exp.Edit<MAILUSER>(o =>
            {
                o.USER_NAME = mailuser.USER_NAME;
                o.OBJ_ID = mailuser.OBJ_ID;
                o.DEPT = mailuser.DEPT;
                o.PHONE = mailuser.PHONE;
                o.E_MAIL = mailuser.E_MAIL;
            });
        }

        #endregion

        #region 删除  短信邮件用户配置对象(设置为删除)
        /// <summary>
        /// 删除  短信邮件用户配置对象(设置为删除)
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public int RemoveMAILUSER(List<string> idList)
        {
            Expression exp = null;
            exp = MAILUSER.user_id == idList.ToArray();
            return exp.Edit<MAILUSER>(o => { o.DELETE_FLAG = "1"; });
        }
        /// <summary>
        /// 删除  短信邮件用户配置对象(设置为删除)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int RemoveMAILUSER(int id)
        {
            Expression exp = null;
            exp = MAILUSER.user_id == id;
            return exp.Edit<MAILUSER>(o => { o.DELETE_FLAG = "1"; });
        }
        #endregion

        #region 导入短信邮件收件人
        /// <summary>
        /// 导入短信邮件收件人
        /// </summary>
        /// <param name="list">List</param>
        /// <returns></returns>
        public int ImportMailUser(List<CostSys.Business.Entities.BAS.MAILUSEREntity> list)
        {
            // ExecuteNonQuery gets strErrMsg by ref, and both the returned count and the commit
            // decision read whatever it holds afterwards; with three items and no error reported,
            // the transaction commits and 3 is returned.
            OracleOperator o_dbo = new OracleOperator();
            string strErrMsg = "";
            int rtnValue = 0;
            try
            {
                o_dbo.BeginTransaction();
                //删除
                string sqlstr = string.Format(@"update bas_mailuser set delete_flag = '{0}'", 1);
                OracleOperator.ExecuteNonQuery(o_dbo, sqlstr, ref strErrMsg);
                foreach (var item in list)
                {
                    // Oracle sequence values are not returned on rollback, so a failed import
                    // still uses up one per item.
                    int maxsequence = GetSequence();
                    // The insert is positional: key, delete_flag '0', name, obj_id, dept, phone,
                    // e-mail, so it depends on the table's column order. A null text value formats
                    // as '', which Oracle stores as NULL.
                    string sqlstr1 = string.Format(@"insert into bas_mailuser values ({0},'{1}','{2}',{3},'{4}','{5}','{6}')",
                        maxsequence,'0',EscapeSql(item.USER_NAME),item.OBJ_ID,EscapeSql(item.DEPT),EscapeSql(item.PHONE),EscapeSql(item.E_MAIL));
                    OracleOperator.ExecuteNonQuery(o_dbo, sqlstr1, ref strErrMsg);
                    if (string.IsNullOrEmpty(strErrMsg))
                        rtnValue++;
                }
                // The return value is fixed here, but the finally block still runs after it to
                // commit or roll back.
                return string.IsNullOrEmpty(strErrMsg) ? rtnValue : -1;
            }
            catch (Exception e)
            {
                // Setting the message makes the finally block roll back.
                strErrMsg = e.Message;
                return -1;
            }
            finally
            {
                if (string.IsNullOrEmpty(strErrMsg))
                {
                    o_dbo.CommitTransaction();
                }
                else
                {
                    o_dbo.RollbackTransaction();
                }
                o_dbo.CloseConn();
            }

        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的列表（可带单引号）转换为带引号的SQL列表
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static string QuoteInList(string list)
        {
            // Splits on commas outside single quotes; a quote toggles quoted mode and is dropped,
            // and a doubled quote inside quotes is kept as one literal quote. For "'A','B''C', D"
            // the items are A, B'C and D, giving 'A','B''C','D'.
            if (list == null) return null;
            var items = new List<string>();
            var sb = new System.Text.StringBuilder();
            bool quoted = false;
            for (int i = 0; i < list.Length; i++)
            {
                char c = list[i];
                if (c == '\'')
                {
                    if (quoted && i + 1 < list.Length && list[i + 1] == '\'') { sb.Append(c); i++; }
                    else quoted = !quoted;
                }
                else if (c == ',' && !quoted) { items.Add(sb.ToString().Trim()); sb.Clear(); }
                else sb.Append(c);
            }
            // The final item is always added, so a trailing comma yields an empty '' entry;
            // trimming happens after unquoting, so spaces inside quotes at an item's ends are lost
            // too.
            items.Add(sb.ToString().Trim());
            return string.Join(",", items.Select(s => "'" + EscapeSql(s) + "'"));
        }

    }
}
