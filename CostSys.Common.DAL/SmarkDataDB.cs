/*
 * Wraps Smark.Data's DBContext for the data layer. The constructors and InitConnection register a
 * connection string under a ConnectionType, and the query and execute helpers then run against
 * that registration. Registration goes through the static DBContext.SetConnectionString, so
 * creating any CommonDAL changes the Database1 string that later DBContext calls use. GetDataSet
 * opens Context1 for each call and stores query exceptions on the returned DataSet instead of
 * throwing them. ExecPro does not use DBContext: it calls an Oracle procedure directly with this
 * instance's own string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Smark.Data;
using Smark.Data.Mappings;

namespace CostSys.Common.DAL
{
    public class CommonDAL
    {

        /// <summary>
        /// Kept per instance for SetContextConnectString and ExecPro. Setting it through
        /// ConnectString registers nothing until SetContextConnectString is called.
        /// </summary>
        private string m_ConnectString = string.Empty;
        /// <summary>
        /// Every constructor registers under Database1. Changing this only affects where
        /// SetContextConnectString registers next.
        /// </summary>
        private ConnectionType m_ConnectionType = ConnectionType.Database1;
        public CommonDAL()
        {
            m_ConnectString = DBConnectConfig.WriteReadDB;
            DBContext.SetConnectionString(m_ConnectionType, m_ConnectString);
        }
        /// <summary>
        /// Registers the given string instead of the configured read-write one, and ExecPro on this
        /// instance uses it too.
        /// </summary>
        public CommonDAL(string strconnection)
        {
            m_ConnectString = strconnection;
            DBContext.SetConnectionString(m_ConnectionType, strconnection);
        }

        /// <summary>
        /// Registers the same string as the parameterless constructor without creating an instance.
        /// </summary>
        public static void InitConnection()
        {
            DBContext.SetConnectionString(ConnectionType.Database1, DBConnectConfig.WriteReadDB);
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectString
        {
            get { return m_ConnectString; }
            set { m_ConnectString = value; }
        }

        /// <summary>
        /// 连接枚举类型
        /// </summary>
        public ConnectionType ConnectionType
        {
            get { return m_ConnectionType; }
            set { m_ConnectionType = value; }
        }

        /// <summary>
        /// 设置链接字符串
        /// </summary>
        public void SetContextConnectString()
        {
            DBContext.SetConnectionString(m_ConnectionType, m_ConnectString);
        }

        /// <summary>
        /// 查询返回结果集 完成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="SqlStr"></param>
        /// <returns></returns>
        public T QueryResult<T>(string SqlStr)
        {
            // The string is converted to a Smark.Data Query<T>, and reading Value runs it and
            // returns the result typed as T. GetSequence reads its sequence value this way as
            // decimal.
            var query = (Query<T>)SqlStr;
            T result = query.Value;
            return result;
        }

        public T QueryByDbLoad<T>(object id)

            where T : IEntityState, new()
        {
            T d = DBContext.Load<T>(id);
            return d;
        }

        /// <summary>
        /// 通过单参数执行sql语句
        /// </summary>
        /// <param name="sqlStr">sql语句</param>
        /// <param name="paraName">参数名</param>
        /// <param name="paraValue">参数的值</param>
        /// <returns></returns>
        public int ExeSQLOperateSingleData(string sqlStr, string paraName, object paraValue)
        {
            int result = -1;
            // Only one named parameter can be bound, through the indexer, before Execute runs.
            var query = (SQL)sqlStr;
            result = query[paraName, paraValue].Execute();
            return result;
        }

        /// <summary>
        /// 执行Sql语句 
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <returns></returns>
        public int ExeSQLOperate(string sqlStr)
        {
            int result = -1;
            var query = (SQL)sqlStr;
            result = query.Execute();
            return result;

        }

        /// <summary>
        /// 保存数据（插入，更新，删除）操作
        /// </summary>
        /// <param name="objPara"></param>
        /// <returns></returns>
        public int Add(params DataObject[] objPara)
        {
            int result = DBContext.Save(objPara);
            return result;
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="paraProc"></param>
        /// <returns></returns>
        public object ExecuteProc(object paraProc)
        {
            object result = DBContext.ExecProc(paraProc);
            return result;
        }

        /// <summary>
        /// 返回对象集合
        /// </summary>
        /// <typeparam name="T">集合对象</typeparam>
        /// <param name="sqlStr">Sql语句</param>
        /// <returns></returns>
        public IList<T> QueryResultList<T>(string sqlStr) where T : class
        {
            var query = (Query<IList<T>>)sqlStr;
            return query.Value;
        }

        /// <summary>
        /// 返回对象集合 实体类带标签[Db(执行的存储过程名称]
        /// </summary>
        /// <typeparam name="T">集合对象</typeparam>
        /// <param name="paraMeter">存储过程参数</param>
        /// <returns></returns>
        public IList<T> ExecProcToObjectList<T>(object paraMeter) where T : new()
        {
            return DBContext.ExecProcToObjects<T>(paraMeter);
        }

        /// <summary>
        /// 返回对象  实体类带标签[Db(执行的存储过程名称]
        /// </summary>
        /// <typeparam name="T">对象</typeparam>
        /// <param name="paraMeter">存储过程参数</param>
        /// <returns></returns>
        public T ExecProcToObject<T>(object paraMeter) where T : new()
        {
            return DBContext.ExecProcToObject<T>(paraMeter);
        }

        public void Execute(object procPara)
        {
            DBContext.ExecProc(procPara);
        }


        public DataSet GetDataSet(IConnectinContext cc, string sqlStr)
        {
            DataSet ds = new DataSet();
            // Only SystemException is caught. On failure the DataSet has no tables and holds the
            // inner exception's message, or the outer one if there is none, under
            // ExtendedProperties["ErrorInfo"].
            try
            {
                ds = cc.ExecuteDataSet(new Command(sqlStr));
            }
            catch (System.SystemException thr)
            {
                string strErrInfo = thr.InnerException != null ? thr.InnerException.Message : thr.Message;
              
                ds.ExtendedProperties.Add("ErrorInfo", strErrInfo);


            }
            return ds;
        }


        public DataSet GetDataSet(string sqlStr)
        {
            DataSet ds = new DataSet();

            // The context is disposed by using once the DataSet is filled, so no connection stays
            // open between queries.
            using (IConnectinContext cc = DBContext.Context1)
            {
                ds = GetDataSet(cc, sqlStr);
            }
            return ds;
        }


        /// <summary>
        /// 测传套型
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public int ExecPro(int obj_id, int oper_id, int balcony_id)
        {
            // Uses this instance's string rather than DBContext's registration, so a CommonDAL
            // built with a custom string runs the procedure on that database.
            string connectionString = this.m_ConnectString;
            // The using block closes the connection even if the procedure throws.
            using (var conn = new System.Data.OracleClient.OracleConnection(connectionString))
            {
                conn.Open();
                var command = conn.CreateCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "prc_houses";
                command.Parameters.Add("v_ObjId", System.Data.OracleClient.OracleType.Int32).Direction = ParameterDirection.Input;
                command.Parameters["v_ObjId"].Value = obj_id;
                command.Parameters.Add("v_oper_id", System.Data.OracleClient.OracleType.Int32).Direction = ParameterDirection.Input;
                command.Parameters["v_oper_id"].Value = oper_id;
                command.Parameters.Add("v_balcony_id", System.Data.OracleClient.OracleType.Int32).Direction = ParameterDirection.Input;
                command.Parameters["v_balcony_id"].Value = balcony_id;
                command.Parameters.Add("v_Rtn", System.Data.OracleClient.OracleType.Number).Direction = ParameterDirection.Output;
                command.ExecuteNonQuery();
                // v_Rtn is an Oracle NUMBER output, read after ExecuteNonQuery returns and
                // converted to int.
                return Convert.ToInt32(command.Parameters["v_Rtn"].Value);
            }
        }


        /// <param name="ora">执行对象</param>
        /// <param name="strSQL">执行语句</param>
        public static void ExecuteNonQuery(CostSys.Common.Utility.Helper.OracleOperator ora, string strSQL, ref string ErrMsg)
        {
            // Null or empty SQL returns at once and leaves ErrMsg as it was. Success clears
            // ErrMsg, and any exception is caught and reported only as a prefixed message, so
            // callers must check ErrMsg.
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


    }
}
