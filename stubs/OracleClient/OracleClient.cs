// Stand-in for the Oracle client (System.Data.OracleClient) and the Oracle server, running on PostgreSQL 15 + orafce:
// every statement goes through OracleSql.Rewrite and Npgsql; results come back as Oracle's did (upper-case column names, NUMBER as decimal).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OracleClient
{
    /// <summary>
    /// Only Int32 and Number exist here, whereas the library's OracleType has many more members,
    /// such as VarChar and DateTime.
    /// </summary>
    public enum OracleType { Int32 = 28, Number = 13 }

    public sealed class OracleException : DbException
    {
        internal OracleException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OracleConnection : DbConnection
    {
        internal readonly NpgsqlConnection Npg;
        public OracleConnection() : this("") { }
        public OracleConnection(string connectionString) { Npg = new NpgsqlConnection(connectionString); }
        public override string ConnectionString { get => Npg.ConnectionString; set => Npg.ConnectionString = value; }
        public override string Database => Npg.Database;
        public override string DataSource => Npg.DataSource;
        public override string ServerVersion => Npg.ServerVersion;
        public override ConnectionState State => Npg.State;
        public override void ChangeDatabase(string databaseName) => Npg.ChangeDatabase(databaseName);
        public override void Open() => Npg.Open();
        public override void Close() => Npg.Close();
        public new OracleTransaction BeginTransaction() => (OracleTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new OracleTransaction(this, Npg.BeginTransaction(isolationLevel));
        public new OracleCommand CreateCommand() => new OracleCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        protected override void Dispose(bool disposing) { if (disposing) Npg.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        readonly OracleConnection conn;
        internal readonly NpgsqlTransaction Npg;
        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction tx) { conn = connection; Npg = tx; }
        public new OracleConnection Connection => conn;
        protected override DbConnection DbConnection => conn;
        public override IsolationLevel IsolationLevel => Npg.IsolationLevel;
        public override void Commit() => Npg.Commit();
        public override void Rollback() => Npg.Rollback();
        protected override void Dispose(bool disposing) { if (disposing) Npg.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OracleCommand : DbCommand
    {
        readonly OracleParameterCollection parameters = new OracleParameterCollection();
        public OracleCommand() { }
        public OracleCommand(string commandText) { CommandText = commandText; }
        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }
        public OracleCommand(string commandText, OracleConnection connection, OracleTransaction tx) : this(commandText, connection) { Transaction = tx; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public new OracleConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OracleConnection)value; }
        public new OracleParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;
        public new OracleTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OracleTransaction)value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// Cancel does nothing in this stub, whereas the library's Cancel tries to stop the running
        /// command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OracleParameter();

        public override int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure) { using (ExecuteReader()) return -1; }
            using (var c = Build()) return Run(c, () => c.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader()) return r.Read() ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Build();
            var r = new OracleDataReader(Run(c, () => c.ExecuteReader(behavior)));
            if (CommandType != CommandType.StoredProcedure) return r;
            // a procedure's OUT values come back as one row, in the order of the OUT parameters
            var outs = parameters.Cast<OracleParameter>().Where(p => p.Direction != ParameterDirection.Input).ToList();
            // OUT values are matched to parameters by position, not by name, and are set only from
            // the first row of the reader. That first row is consumed here, so the caller's Read
            // on the returned reader starts after it. In the library, output parameters are set by
            // the call itself.
            if (r.Read()) for (int i = 0; i < outs.Count && i < r.FieldCount; i++) outs[i].Value = r.GetValue(i);
            return r;
        }

        T Run<T>(NpgsqlCommand c, Func<T> f)
        {
            try { return f(); }
            catch (PostgresException e) { throw new OracleException(e.MessageText + " [SQL: " + c.CommandText + "]", e); }
        }

        // Oracle SQL -> PostgreSQL; a stored procedure is called with CALL, NULL in the OUT places
        NpgsqlCommand Build()
        {
            string text = CommandType == CommandType.StoredProcedure
                ? "call " + CommandText + "(" + string.Join(", ", parameters.Cast<OracleParameter>().Select(p => p.Direction == ParameterDirection.Output ? "null" : "@" + p.Name)) + ")"
                : OracleSql.Rewrite(CommandText);
            // Connection is dereferenced without a check, so a command with no connection throws
            // NullReferenceException here, unlike the library, which throws
            // InvalidOperationException.
            var c = new NpgsqlCommand(text, Connection.Npg, Transaction?.Npg) { CommandTimeout = CommandTimeout };
            foreach (OracleParameter p in parameters)
                if (p.Direction != ParameterDirection.Output) c.Parameters.Add(p.ToNpgsql());
            return c;
        }
    }

    public sealed class OracleParameter : DbParameter
    {
        public OracleParameter() { }
        public OracleParameter(string name, object value) { ParameterName = name; Value = value; }
        public OracleParameter(string name, OracleType oracleType) { ParameterName = name; OracleType = oracleType; }
        public OracleType OracleType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        /// <summary>
        /// ResetDbType does nothing, and OracleType, DbType and Size are only stored. ToNpgsql
        /// binds each value by its runtime type and text form, whereas in the library the type set
        /// on the parameter decides how the value is sent.
        /// </summary>
        public override void ResetDbType() { }
        internal string Name => (ParameterName ?? "").TrimStart(':', '@');

        // values go untyped (as text) so PostgreSQL converts them to the column's type as Oracle did; '' is NULL as in Oracle
        internal NpgsqlParameter ToNpgsql()
        {
            object v = Value;
            if (v is byte[] || v is DateTime) return new NpgsqlParameter(Name, v);
            if (v == null || v is DBNull || (v is string s && s.Length == 0)) return new NpgsqlParameter(Name, NpgsqlDbType.Unknown) { Value = DBNull.Value };
            return new NpgsqlParameter(Name, NpgsqlDbType.Unknown) { Value = Convert.ToString(v, CultureInfo.InvariantCulture) };
        }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        readonly List<OracleParameter> items = new List<OracleParameter>();
        public OracleParameter Add(OracleParameter value) { items.Add(value); return value; }
        public OracleParameter Add(string parameterName, OracleType dataType) => Add(new OracleParameter(parameterName, dataType));
        public OracleParameter AddWithValue(string parameterName, object value) => Add(new OracleParameter(parameterName, value));
        public new OracleParameter this[int index] { get => items[index]; set => items[index] = value; }
        public new OracleParameter this[string parameterName] { get => items[IndexOf(parameterName)]; set => items[IndexOf(parameterName)] = value; }
        public override int Add(object value) { items.Add((OracleParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override int Count => items.Count;
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        public override int IndexOf(object value) => items.IndexOf((OracleParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => string.Equals(p.Name, (parameterName ?? "").TrimStart(':', '@'), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => items.Insert(index, (OracleParameter)value);
        public override void Remove(object value) => items.Remove((OracleParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => items[index] = (OracleParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (OracleParameter)value;
        public override object SyncRoot => items;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
    }

    // Npgsql reader seen as Oracle's: column names upper-case, numbers as decimal (Oracle NUMBER)
    public sealed class OracleDataReader : DbDataReader
    {
        readonly NpgsqlDataReader r;
        internal OracleDataReader(NpgsqlDataReader reader) { r = reader; }
        static bool Numeric(Type t) => t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(double) || t == typeof(float);
        public override object GetValue(int i) { var v = r.GetValue(i); return v != null && !(v is DBNull) && Numeric(v.GetType()) ? Convert.ToDecimal(v) : v; }
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); for (int i = 0; i < n; i++) values[i] = GetValue(i); return n; }
        public override Type GetFieldType(int i) { var t = r.GetFieldType(i); return Numeric(t) ? typeof(decimal) : t; }
        /// <summary>
        /// Every name is upper-cased, including aliases quoted in mixed case, which Oracle returns
        /// as written.
        /// </summary>
        public override string GetName(int i) => r.GetName(i).ToUpperInvariant();
        public override int GetOrdinal(string name) { for (int i = 0; i < FieldCount; i++) if (string.Equals(r.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i; throw new IndexOutOfRangeException(name); }
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override bool Read() => r.Read();
        public override bool NextResult() => r.NextResult();
        public override void Close() => r.Close();
        public override DataTable GetSchemaTable()
        {
            var s = r.GetSchemaTable();
            if (s != null) foreach (DataRow row in s.Rows) { row["ColumnName"] = row["ColumnName"].ToString().ToUpperInvariant(); if (Numeric((Type)row["DataType"])) row["DataType"] = typeof(decimal); }
            return s;
        }
        /// <summary>
        /// This gives PostgreSQL type names, not the Oracle names such as NUMBER or VARCHAR2 that
        /// the library reports.
        /// </summary>
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));
        public override byte GetByte(int i) => Convert.ToByte(GetValue(i));
        public override long GetBytes(int i, long dataOffset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(i, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int i) => Convert.ToChar(GetValue(i));
        public override long GetChars(int i, long dataOffset, char[] buffer, int bufferOffset, int length) => r.GetChars(i, dataOffset, buffer, bufferOffset, length);
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override string GetString(int i) => Convert.ToString(GetValue(i), CultureInfo.InvariantCulture);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        protected override void Dispose(bool disposing) { if (disposing) r.Dispose(); base.Dispose(disposing); }
    }
}
