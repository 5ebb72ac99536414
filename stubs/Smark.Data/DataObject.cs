// Stand-in for the Smark.Data ORM: DataObject, the base of the entities, and its change tracking.
using System;
using System.Collections.Generic;

namespace Smark.Data
{
    /// <summary>An object whose assigned columns are tracked.</summary>
    public interface IEntityState
    {
        EntityState EntityState { get; }
    }

    /// <summary>The columns assigned since the object was made or loaded.</summary>
    [Serializable]
    public class EntityState
    {
        private readonly List<string> mChanged = new List<string>();

        public void FieldChange(string column)
        {
            if (!mChanged.Exists(c => string.Equals(c, column, StringComparison.OrdinalIgnoreCase))) mChanged.Add(column);
        }

        public IList<string> Changed { get { return mChanged; } }

        public void Clear() { mChanged.Clear(); }
    }
}

namespace Smark.Data.Mappings
{
    /// <summary>Base of every persistent entity (table = its FieldInfo table, columns = its properties).</summary>
    [Serializable]
    public class DataObject : IEntityState
    {
        private readonly EntityState mEntityState = new EntityState();

        protected EntityState EntityState { get { return mEntityState; } }

        EntityState IEntityState.EntityState { get { return mEntityState; } }

        /// <summary>Inserts this new object.</summary>
        public int Save() { return DBContext.Save(this); }

        /// <summary>Found before System.Reflection.FieldInfo in entity files that import both namespaces.</summary>
        public class FieldInfo : Smark.Data.FieldInfo
        {
            public FieldInfo(string table, string column) : base(table, column) { }
        }
    }
}
