// Stand-in for the Smark.Data ORM: FieldInfo (a column of an entity) and Expression (a condition plus the
// List/ListFirst/Edit/Sum operations run on it), building plain SQL with bare column names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Smark.Data.Mappings;

namespace Smark.Data
{
    /// <summary>A column of an entity table; == / != against a value, null or an array give an Expression.</summary>
    public class FieldInfo
    {
        public FieldInfo(string table, string column) { Table = table; Name = column; }
        public string Table { get; private set; }
        public string Name { get; private set; }

        public static Expression operator ==(FieldInfo field, object value) { return field.Compare(value, false); }
        public static Expression operator !=(FieldInfo field, object value) { return field.Compare(value, true); }
        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }

        private Expression Compare(object value, bool not)
        {
            if (value == null) return new Expression(Name + (not ? " IS NOT NULL" : " IS NULL"));
            if (value is IEnumerable && !(value is string) && !(value is byte[]))
            {
                var items = ((IEnumerable)value).Cast<object>().ToList();
                if (items.Count == 0) return new Expression(not ? "1=1" : "1=0");
                var e = new Expression(Name + (not ? " NOT IN (" : " IN (") + string.Join(",", items.Select(i => "?")) + ")");
                foreach (var i in items) e.Values.Add(new KeyValuePair<string, object>(Name, i));
                return e;
            }
            var x = new Expression(Name + (not ? " <> ?" : " = ?"));
            x.Values.Add(new KeyValuePair<string, object>(Name, value));
            return x;
        }
    }

    /// <summary>A WHERE condition ('?' marks a bound value) plus raw SQL added after it.</summary>
    public class Expression
    {
        private string mCondition = "";
        private readonly List<string> mSqls = new List<string>();
        internal readonly List<KeyValuePair<string, object>> Values = new List<KeyValuePair<string, object>>();

        public Expression() { }
        internal Expression(string condition) { mCondition = condition; }

        public static Expression operator &(Expression a, Expression b) { return Join(a, b, "AND"); }
        public static Expression operator |(Expression a, Expression b) { return Join(a, b, "OR"); }

        private static Expression Join(Expression a, Expression b, string op)
        {
            var e = new Expression();
            e.mCondition = a.mCondition == "" ? b.mCondition : b.mCondition == "" ? a.mCondition
                : "(" + a.mCondition + ") " + op + " (" + b.mCondition + ")";
            e.Values.AddRange(a.Values); e.Values.AddRange(b.Values);
            e.mSqls.AddRange(a.mSqls); e.mSqls.AddRange(b.mSqls);
            return e;
        }

        /// <summary>Raw SQL appended after the condition (extra "and ..." or "ORDER BY ...").</summary>
        public void AddSql(string sql) { mSqls.Add(sql); }

        /// <summary>" WHERE ..." with the values bound as :pN after those already in pars, converted to T's property types.</summary>
        internal string Where(Type type, List<object> pars)
        {
            if (mCondition == "" && mSqls.Count == 0) return "";
            var meta = Meta.Of(type);
            var sb = new StringBuilder(" WHERE ");
            int k = 0;
            foreach (char c in mCondition == "" ? "1=1" : mCondition)
            {
                if (c != '?') { sb.Append(c); continue; }
                sb.Append(":p").Append(pars.Count);
                pars.Add(meta.ToColumnType(Values[k].Key, Values[k].Value));
                k++;
            }
            foreach (var s in mSqls) sb.Append(' ').Append(s);
            return sb.ToString();
        }

        public IList<T> List<T>() where T : DataObject, new()
        {
            var pars = new List<object>();
            string sql = "SELECT * FROM " + Meta.Of(typeof(T)).Table + Where(typeof(T), pars);
            return Db.Rows(sql, pars).Select(r => (T)Meta.Of(typeof(T)).Load(r)).ToList();
        }

        public T ListFirst<T>() where T : DataObject, new()
        {
            return List<T>().FirstOrDefault();
        }

        /// <summary>UPDATE of the columns the setter assigned, on the rows matching the condition.</summary>
        public int Edit<T>(Action<T> setter) where T : DataObject, new()
        {
            var o = new T();
            ((IEntityState)o).EntityState.Clear();
            setter(o);
            var meta = Meta.Of(typeof(T));
            var pars = new List<object>();
            var sets = ((IEntityState)o).EntityState.Changed.Select(c => { pars.Add(meta.Get(o, c)); return c + " = :p" + (pars.Count - 1); }).ToList();
            if (sets.Count == 0) return 0;
            return Db.Execute("UPDATE " + meta.Table + " SET " + string.Join(", ", sets) + Where(typeof(T), pars), pars);
        }

        public TResult Sum<TResult, T>(string column) where T : DataObject, new()
        {
            var pars = new List<object>();
            return Db.To<TResult>(Db.Scalar("SELECT SUM(" + column + ") FROM " + Meta.Of(typeof(T)).Table + Where(typeof(T), pars), pars));
        }
    }
}
