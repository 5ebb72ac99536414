/*
 * Holds one Oracle connection, opened on demand, and an optional transaction that every statement
 * joins until commit or rollback. Callers begin a transaction, run statements through
 * ExecuteNonQuery, commit or roll back, then close. Without BeginTransaction the transaction is
 * null and each statement commits on its own.
 */
using System.Configuration;
using System.Data;
using System.Data.OracleClient;

namespace CostSys.Common.Utility.Helper
{
    /// <summary>
    /// Oracle 连接与事务操作类
    /// </summary>
    public class OracleOperator
    {
        private OracleConnection conn;
        private OracleTransaction tran;

        public OracleOperator()
        {
            conn = new OracleConnection(ConfigurationManager.AppSettings["ConnectString"]);
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        public void OpenConn()
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            OpenConn();
            // The connection is opened first because a transaction can only start on an open
            // connection.
            tran = conn.BeginTransaction();
        }

        /// <summary>
        /// 执行语句（在事务中时随事务提交）
        /// </summary>
        public int ExecuteNonQuery(string strSQL)
        {
            OpenConn();
            OracleCommand command = conn.CreateCommand();
            command.CommandText = strSQL;
            // Outside a transaction tran is null, which the command takes as no transaction.
            command.Transaction = tran;
            return command.ExecuteNonQuery();
        }

        /// <param name="ora">执行对象</param>
        /// <param name="strSQL">执行语句</param>
        public static void ExecuteNonQuery(OracleOperator ora, string strSQL, ref string ErrMsg)
        {
            // Null or empty SQL is skipped and ErrMsg is left unchanged. Errors are caught and
            // reported only as a prefixed ErrMsg, and success clears it.
            try
            {
                if (string.IsNullOrEmpty(strSQL)) return;
                ora.ExecuteNonQuery(strSQL);
                ErrMsg = "";
            }
            catch (System.Exception thr)
            {
                ErrMsg = "处理异常：" + thr.Message;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void CommitTransaction()
        {
            if (tran != null) tran.Commit();
            // Cleared either way, so later statements run outside a transaction and a second
            // commit does nothing.
            tran = null;
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollbackTransaction()
        {
            if (tran != null) tran.Rollback();
            tran = null;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void CloseConn()
        {
            conn.Close();
        }
    }
}
