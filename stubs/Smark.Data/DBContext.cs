// Stand-in for the Smark.Data ORM: DBContext, ConnectionType, Query<T>, SQL, Command and IConnectinContext.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Smark.Data.Mappings;

namespace Smark.Data
{
    public enum ConnectionType { Database1, Database2, Database3 }

    public static class DBContext
    {
        private static readonly string[] mConnectionStrings = new string[3];

        public static void SetConnectionString(ConnectionType type, string connectionString)
        {
            mConnectionStrings[(int)type] = connectionString;
        }

        internal static string ConnectionString(ConnectionType type) { return mConnectionStrings[(int)type]; }

        /// <summary>Inserts each new object (its assigned columns); returns the rows inserted.</summary>
        public static int Save(params DataObject[] items)
        {
            int rows = 0;
            foreach (var o in items)
            {
                var meta = Meta.Of(o.GetType());
                var cols = ((IEntityState)o).EntityState.Changed.ToList();
                var pars = cols.Select(c => meta.Get(o, c)).ToList();
                rows += Db.Execute("INSERT INTO " + meta.Table + " (" + string.Join(", ", cols) + ") VALUES ("
                    + string.Join(", ", cols.Select((c, i) => ":p" + i)) + ")", pars);
                ((IEntityState)o).EntityState.Clear();
            }
            return rows;
        }

        public static int Save<T>(T item) where T : DataObject { return Save(new DataObject[] { item }); }

        /// <summary>The object whose key (first property) is id, or null.</summary>
        public static T Load<T>(object id) where T : IEntityState, new()
        {
            var meta = Meta.Of(typeof(T));
            var pars = new List<object> { meta.ToColumnType(meta.Key, id) };
            var row = Db.Rows("SELECT * FROM " + meta.Table + " WHERE " + meta.Key + " = :p0", pars).FirstOrDefault();
            return row == null ? default(T) : (T)meta.Load(row);
        }

        /// <summary>Calls the procedure named after the parameter object's class, its properties as arguments.</summary>
        public static object ExecProc(object procParams)
        {
            var pars = new List<object>();
            return Db.Scalar(ProcCall(procParams, pars), pars);
        }

        public static IList<T> ExecProcToObjects<T>(object procParams) where T : new()
        {
            var pars = new List<object>();
            return Db.Rows(ProcCall(procParams, pars), pars).Select(r => (T)Meta.Of(typeof(T)).Load(r)).ToList();
        }

        public static T ExecProcToObject<T>(object procParams) where T : new()
        {
            return ExecProcToObjects<T>(procParams).FirstOrDefault();
        }

        private static string ProcCall(object procParams, List<object> pars)
        {
            var args = procParams.GetType().GetProperties().Select(p => { pars.Add(p.GetValue(procParams, null)); return ":p" + (pars.Count - 1); });
            return "call " + procParams.GetType().Name + "(" + string.Join(", ", args) + ")";
        }

        public static IConnectinContext Context1 { get { return new ConnectionContext(ConnectionType.Database1); } }
    }

    /// <summary>SQL text run by IConnectinContext.ExecuteDataSet.</summary>
    public class Command
    {
        public Command(string text) { Text = text; }
        public string Text { get; set; }
    }

    public interface IConnectinContext : IDisposable
    {
        DataSet ExecuteDataSet(Command cmd);
    }

    internal class ConnectionContext : IConnectinContext
    {
        private readonly ConnectionType mType;
        public ConnectionContext(ConnectionType type) { mType = type; }
        public DataSet ExecuteDataSet(Command cmd) { return Db.Fill(cmd.Text, new List<object>(), mType); }
        public void Dispose() { }
    }

    /// <summary>A query whose Value is the first column of the first row (or, for IList&lt;X&gt;, all rows as X).</summary>
    public class Query<T>
    {
        private readonly string mSql;
        private Query(string sql) { mSql = sql; }
        public static explicit operator Query<T>(string sql) { return new Query<T>(sql); }

        public T Value
        {
            get
            {
                var t = typeof(T);
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    var meta = Meta.Of(t.GetGenericArguments()[0]);
                    var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(meta.Type));
                    foreach (var r in Db.Rows(mSql, new List<object>())) list.Add(meta.Load(r));
                    return (T)list;
                }
                return Db.To<T>(Db.Scalar(mSql, new List<object>()));
            }
        }
    }

    /// <summary>A statement run as a plain non-query, with parameters added by name.</summary>
    public class SQL
    {
        private readonly string mSql;
        private readonly List<KeyValuePair<string, object>> mParams = new List<KeyValuePair<string, object>>();
        private SQL(string sql) { mSql = sql; }
        public static explicit operator SQL(string sql) { return new SQL(sql); }

        public SQL this[string name, object value] { get { mParams.Add(new KeyValuePair<string, object>(name, value)); return this; } }

        public int Execute() { return Db.Execute(mSql, mParams); }
    }
}
