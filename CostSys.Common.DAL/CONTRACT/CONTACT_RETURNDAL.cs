/*
 * Manages the reply record for a contract change and the files attached to it. Reads and flag
 * edits go through Smark.Data expressions keyed on contact id. UpdateCONTACT_RETURN runs raw SQL
 * inside one OracleOperator transaction: it marks the reply as answered, then inserts one file row
 * per attachment, taking each id from an Oracle sequence and linking it to the reply's GLIDE_NO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CostSys.DataAccess.Entities;
using Smark.Data;
using CostSys.Business.Entities;
using CostSys.DataAccess.Entities.CONTRACT;

using CostSys.Common.Utility.Helper;
using Smark;
using CostSys.Business.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 合同变更回复:CONTRACT_CONTACT_RETURN
    /// </summary>
    public class CONTACT_RETURNDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CONTACT_RETURNDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTACT_RETURN集合的序列
        /// </summary>
        public int GetSequence()
        {
            string cmdText = "select S_CONTRACT_CONTACT_RETURN.NEXTVAL from dual";
            CommonDAL db = new CommonDAL();
            // NEXTVAL is read as a decimal, turned into text and parsed, so a value of 42 becomes
            // the int 42.
            return int.Parse(db.QueryResult<decimal>(cmdText).ToString());
        }


        /// <summary>
        /// 获取CONTRACT_CONTACT_RETURN_FILE集合的序列
        /// </summary>
        public int GetSequence_file()
        {
            string cmdText = "select S_CONTRACT_CONTACT_RETURN_FILE.NEXTVAL from dual";
            CommonDAL db = new CommonDAL();
            return int.Parse(db.QueryResult<decimal>(cmdText).ToString());
        }


        /// <summary>
        /// 通过合同主键获取回复对象
        /// </summary>
        public CONTACT_RETURN GetCONTACT_RETURNByContactID(int contact_id)
        {
            Expression expr;
            expr = CONTACT_RETURN.contact_id == contact_id;
            return expr.List<CONTACT_RETURN>().FirstOrDefault();
        }

        /// <summary>
        /// 添加CONTRACT_CONTACT_RETURN
        /// </summary>
        public int CreateCONTACT_RETURN(CONTACT_RETURN contact_return)
        {
            // Stamped as 14 digits of local time in yyyyMMddHHmmss order, the same text form used
            // for return_date in UpdateCONTACT_RETURN.
            contact_return.OPER_TIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            return DBContext.Save(contact_return);
        }

        /// <summary>
        /// 工作流回调函数
        /// </summary>
        public int ApprovalCONTACT_RETURN(int id, string flowId)
        {
            Expression expr;
            // Keyed on contact id, so id here is a contact id and every reply row of that contact
            // receives the workflow process id.
            expr = CONTACT_RETURN.contact_id == id;
            return expr.Edit<CONTACT_RETURN>(o =>
            {
                o.PROCESSID = flowId;
            });
        }

        /// <summary>
        /// 修改CONTRACT_CONTACT_RETURN
        /// </summary>
        public int UpdateCONTACT_RETURN(CONTACT_RETURNEntity contact_return)
        {
            OracleOperator oo = new OracleOperator();
            string error = "";
            int result = 0;
            try
            {
                oo.BeginTransaction();
                // Read before the update so its GLIDE_NO can link the file rows. If no reply
                // exists and there are files, the null dereference lands in the catch and all the
                // work is rolled back.
                CONTACT_RETURN contact = GetCONTACT_RETURNByContactID(contact_return.CONTACT_ID);

                // Sets return_date and k2_time to the same timestamp and k2_flag to 2. Text fields
                // pass through SqlText, so embedded single quotes are doubled.
                string cmdText = string.Format(@"update contract_contact_return set change_unit = '{1}',return_date='{2}',return_status='{3}',k2_flag='2',k2_time='{2}' where contact_id={0}"
                        , contact_return.CONTACT_ID, SqlText(contact_return.CHANGE_UNIT), DateTime.Now.ToString("yyyyMMddHHmmss"), "已回复");
                OracleOperator.ExecuteNonQuery(oo, cmdText, ref error);
                // Returning here still runs finally, which sees error set and rolls back.
                if (!string.IsNullOrEmpty(error)) return -1;
                result++;

                foreach (CONTACT_RETURN_FILEEntity item in contact_return.FILE_Lst)
                {
                    int seq = GetSequence_file();
                    string cmdTextFile = string.Format(@"insert into contract_contact_return_file (file_id, return_id, file_name, file_path) values ({0}, {1}, '{2}', '{3}')"
                    , seq, contact.GLIDE_NO, SqlText(item.FILE_NAME), SqlText(item.FILE_PATH));
                    OracleOperator.ExecuteNonQuery(oo, cmdTextFile, ref error);
                    if (!string.IsNullOrEmpty(error)) return -1;
                    result++;
                }

                // One for the update plus one per file, so two attachments give 3.
                return result;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
                // Commit or rollback depends only on error, so early returns and thrown exceptions
                // both undo the update and any inserted files.
                if (string.IsNullOrEmpty(error)) oo.CommitTransaction();
                else oo.RollbackTransaction();
                oo.CloseConn();
            }
        }

        /// <summary>
        /// 删除CONTRACT_CONTACT_RETURN
        /// </summary>
        public int DelCONTACT_RETURN(int contact_id)
        {
            Expression expr;
            expr = CONTACT_RETURN.contact_id == contact_id;
            return expr.Edit<CONTACT_RETURN>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
