// Stand-in for the Smark.Data ORM: entity metadata read by reflection and the statements run through the
// System.Data.OracleClient stand-in.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Smark.Data.Mappings;

namespace Smark.Data
{
    /// <summary>Table, columns (public properties, name = column) and key (first property) of an entity type.</summary>
    internal class Meta
    {
        // Entities whose FieldInfos name another table than their own.
        private static readonly Dictionary<string, string> TableOverrides = new Dictionary<string, string>
        {
            { "CostSys.DataAccess.Entities.PRO.CONTRACT_PLAN_ACCOUNT", "PRO_CONTRACT_PLAN_ACCOUNT" },
            { "CostSys.DataAccess.Entities.CONTRACT.REQUESTPAY_PAYTYPE", "CONTRACT_REQUESTPAY_PAYTYPE" },
        };
        private static readonly ConcurrentDictionary<Type, Meta> Cache = new ConcurrentDictionary<Type, Meta>();

        public readonly Type Type;
        public readonly Dictionary<string, PropertyInfo> Props;
        public readonly string Key;
        private readonly Lazy<string> mTable;

        private Meta(Type type)
        {
            Type = type;
            var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.DeclaringType != typeof(DataObject) && p.CanWrite && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.MetadataToken).ToList();
            Props = props.GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            Key = props.Select(p => p.Name).FirstOrDefault();
            mTable = new Lazy<string>(() => FindTable(type));
        }

        public static Meta Of(Type type) { return Cache.GetOrAdd(type, t => new Meta(t)); }

        public string Table { get { return mTable.Value; } }

        private static string FindTable(Type type)
        {
            string table;
            if (TableOverrides.TryGetValue(type.FullName, out table)) return table;
            table = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .Where(f => typeof(FieldInfo).IsAssignableFrom(f.FieldType))
                .Select(f => f.GetValue(null)).OfType<FieldInfo>()
                .GroupBy(f => f.Table).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
            return table ?? type.Namespace.Split('.').Last() + "_" + type.Name;
        }

        public object Get(object o, string column) { return Props[column].GetValue(o, null); }

        /// <summary>value converted to the type of the property of this column (ids arrive as strings for number columns).</summary>
        public object ToColumnType(string column, object value)
        {
            PropertyInfo p;
            if (value == null || column == null || !Props.TryGetValue(column, out p) || p.PropertyType.IsInstanceOfType(value)) return value;
            return value as string == "" ? null : Db.Convert(value, p.PropertyType);
        }

        /// <summary>A new object filled from the row (columns matched to properties case-insensitively), with no change recorded.</summary>
        public object Load(DataRow row)
        {
            var o = Activator.CreateInstance(Type);
            PropertyInfo p;
            foreach (DataColumn c in row.Table.Columns)
                if (Props.TryGetValue(c.ColumnName, out p) && row[c] != DBNull.Value) p.SetValue(o, Db.Convert(row[c], p.PropertyType), null);
            var state = o as IEntityState;
            if (state != null) state.EntityState.Clear();
            return o;
        }
    }

    /// <summary>Runs statements on a new connection each, parameters bound by name (:p0 ... for positional lists).</summary>
    internal static class Db
    {
        private static List<KeyValuePair<string, object>> Named(List<object> pars)
        {
            return pars.Select((v, i) => new KeyValuePair<string, object>("p" + i, v)).ToList();
        }

        private static T Run<T>(ConnectionType type, string sql, List<KeyValuePair<string, object>> pars, Func<OracleCommand, T> run)
        {
            using (var conn = new OracleConnection(DBContext.ConnectionString(type)))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                foreach (var p in pars) cmd.Parameters.Add(new OracleParameter(p.Key, p.Value ?? DBNull.Value));
                return run(cmd);
            }
        }

        public static int Execute(string sql, List<object> pars) { return Execute(sql, Named(pars)); }
        public static int Execute(string sql, List<KeyValuePair<string, object>> pars)
        {
            return Run(ConnectionType.Database1, sql, pars, c => c.ExecuteNonQuery());
        }

        public static object Scalar(string sql, List<object> pars)
        {
            return Run(ConnectionType.Database1, sql, Named(pars), c => c.ExecuteScalar());
        }

        public static DataSet Fill(string sql, List<object> pars, ConnectionType type)
        {
            return Run(type, sql, Named(pars), c => { var ds = new DataSet(); new OracleDataAdapter(c).Fill(ds); return ds; });
        }

        public static IEnumerable<DataRow> Rows(string sql, List<object> pars)
        {
            var ds = Fill(sql, pars, ConnectionType.Database1);
            return ds.Tables.Count == 0 ? Enumerable.Empty<DataRow>() : ds.Tables[0].Rows.Cast<DataRow>();
        }

        public static T To<T>(object value)
        {
            return value == null || value == DBNull.Value ? default(T) : (T)Convert(value, typeof(T));
        }

        public static object Convert(object value, Type type)
        {
            if (type.IsInstanceOfType(value)) return value;
            return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }
    }
}
