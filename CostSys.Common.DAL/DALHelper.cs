/*
 * Helps build Oracle SQL text and run several statements as one transaction. DALHelper makes
 * values fit to splice into SQL by doubling quotes or forcing integers. DALTransaction passes a
 * work callback an object whose Exec skips statements after the first error, and Run then commits
 * or rolls back.
 */
using CostSys.Common.Utility.Helper;
using System;
using System.Linq;

namespace CostSys.Common.DAL
{
    /// <summary>
    /// 拼接SQL用：文本转义、数字参数
    /// </summary>
    internal static class DALHelper
    {
        internal static string EscapeSqlText(string value)
        {
            // Doubling each quote keeps the value inside a quoted SQL literal: it's becomes it''s.
            // Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 非数字按 0
        /// </summary>
        internal static string ToNumber(string value)
        {
            int number;
            // With default styles, surrounding whitespace and a sign are accepted, so " 7" gives
            // "7", while "7.5" or "abc" give "0".
            return int.TryParse(value, out number) ? number.ToString() : "0";
        }

        /// <summary>
        /// 逗号分隔的数字列表，各项非数字按 0
        /// </summary>
        internal static string ToNumberList(string values)
        {
            // Example: "3,x,5" becomes "3,0,5"; a null list throws.
            return string.Join(",", values.Split(',').Select(ToNumber));
        }
    }

    /// <summary>
    /// 一个事务：Exec 依次执行语句（之前的语句出错则跳过），Run 结束时无错提交、有错回滚
    /// </summary>
    internal class DALTransaction
    {
        private readonly OracleOperator op = new OracleOperator();

        internal string Error = "";

        /// <summary>
        /// 执行语句（之前的语句出错则跳过），返回至此是否无错
        /// </summary>
        internal bool Exec(string sql)
        {
            if (string.IsNullOrEmpty(Error))
            {
                OracleOperator.ExecuteNonQuery(op, sql, ref Error);
            }
            return string.IsNullOrEmpty(Error);
        }

        /// <summary>
        /// 在事务中执行 work，返回其结果；出错（异常或语句出错）时回滚并返回 -1
        /// </summary>
        internal static int Run(Func<DALTransaction, int> work)
        {
            string error;
            return Run(work, out error);
        }

        internal static int Run(Func<DALTransaction, int> work, out string error)
        {
            DALTransaction t = new DALTransaction();
            try
            {
                t.op.BeginTransaction();
                int ret = work(t);
                return string.IsNullOrEmpty(t.Error) ? ret : -1;
            }
            catch (Exception ex)
            {
                t.Error = ex.Message;
                return -1;
            }
            finally
            {
                error = t.Error;
                // Commit or rollback depends on Error alone, so a statement error that work
                // ignores still rolls back the whole transaction.
                if (string.IsNullOrEmpty(t.Error)) t.op.CommitTransaction(); else t.op.RollbackTransaction();
                t.op.CloseConn();
            }
        }
    }
}
