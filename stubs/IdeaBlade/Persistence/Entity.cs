// Stand-in for IdeaBlade DevForce (not served by any registry): entities are DataRows held in
// in-memory tables, one table per entity type, with columns taken from the type's EntityColumn statics.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace IdeaBlade.Persistence
{
    /// <summary>One column of an entity type: declared as a static on the generated XDataRow class.</summary>
    public sealed class EntityColumn
    {
        public EntityColumn(Type entityType, string columnName, Type dataType, bool isPrimaryKey = false)
        {
            EntityType = entityType;
            ColumnName = columnName;
            DataType = Nullable.GetUnderlyingType(dataType) ?? dataType;
            IsNullable = !dataType.IsValueType || dataType != DataType;
            IsPrimaryKeyColumn = isPrimaryKey;
        }

        public Type EntityType { get; }
        public string ColumnName { get; }
        public Type DataType { get; }
        public bool IsPrimaryKeyColumn { get; }
        public bool IsNullable { get; }
        public override string ToString() => ColumnName;
    }

    /// <summary>The rows of one entity type, inside a manager's DataSet.</summary>
    public class EntityTable : DataTable
    {
        public EntityTable(Type entityType, PersistenceManager manager) : base(entityType.FullName)
        {
            EntityType = entityType;
            Manager = manager;
            var keys = new List<DataColumn>();
            foreach (var column in ColumnsOf(entityType))
            {
                var dc = Columns.Add(column.ColumnName, column.DataType);
                dc.AllowDBNull = true;
                if (column.IsPrimaryKeyColumn) keys.Add(dc);
                // Like the database's column defaults: a new row starts with 0/false in non-nullable value columns.
                else if (!column.IsNullable) dc.DefaultValue = Activator.CreateInstance(column.DataType);
            }
            if (keys.Count == 0 && Columns.Contains("Id")) keys.Add(Columns["Id"]);
            // No unique constraint on the cache: like the database, the data source refuses empty
            // or duplicate keys when the rows are saved.
            KeyColumns = keys.ToArray();
        }

        public DataColumn[] KeyColumns { get; }

        public Type EntityType { get; }
        public PersistenceManager Manager { get; }

        public static IEnumerable<EntityColumn> ColumnsOf(Type entityType)
        {
            var seen = new HashSet<string>();
            for (var t = entityType; t != null && t != typeof(Entity); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    if (f.FieldType == typeof(EntityColumn) && f.GetValue(null) is EntityColumn c && seen.Add(c.ColumnName))
                        yield return c;
        }

        protected override Type GetRowType() => EntityType;

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) =>
            (DataRow)Activator.CreateInstance(EntityType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);

        private Entity _nullEntity;
        /// <summary>The type's null entity: a detached row with every column empty.</summary>
        public Entity NullEntity
        {
            get
            {
                if (_nullEntity == null) { _nullEntity = (Entity)NewRow(); _nullEntity.IsNullEntity = true; }
                return _nullEntity;
            }
        }
    }

    /// <summary>Base of every entity: a DataRow of its type's EntityTable.</summary>
    [Serializable]
    public abstract class Entity : DataRow
    {
        protected Entity(DataRowBuilder builder) : base(builder) { }

        public bool IsNullEntity { get; internal set; }

        public PersistenceManager PersistenceManager => (Table as EntityTable)?.Manager;

        /// <summary>The values of the entity's key columns.</summary>
        public PrimaryKey PrimaryKey => new PrimaryKey(((EntityTable)Table).KeyColumns.Select(c => RowState == DataRowState.Deleted ? this[c, DataRowVersion.Original] : this[c]).ToArray());

        protected T GetColumnValue<T>(EntityColumn column)
        {
            var value = RowState == DataRowState.Deleted ? this[column.ColumnName, DataRowVersion.Original] : this[column.ColumnName];
            if (value == null || value is DBNull) return default;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return value.GetType() == target || target.IsInstanceOfType(value) ? (T)value : (T)Convert.ChangeType(value, target);
        }

        protected void SetColumnValue(EntityColumn column, object value)
        {
            if (IsNullEntity) return;
            this[column.ColumnName] = value ?? DBNull.Value;
        }

        /// <summary>Adds a new (detached) entity to its manager's cache as an Added row.</summary>
        public void AddToManager()
        {
            if (RowState == DataRowState.Detached && !IsNullEntity) Table.Rows.Add(this);
        }

        /// <summary>Takes the entity out of the manager's cache without marking it deleted. The data
        /// source keeps a saved row: its saved values stay there as a row of their own.</summary>
        public void RemoveFromManager()
        {
            if (RowState == DataRowState.Detached) return;
            var table = Table;
            var saved = RowState == DataRowState.Added ? null : table.Columns.Cast<DataColumn>().Select(c => this[c, DataRowVersion.Original]).ToArray();
            table.Rows.Remove(this);
            if (saved == null) return;
            var row = table.NewRow(); row.ItemArray = saved;
            table.Rows.Add(row); row.AcceptChanges();
        }
    }

    /// <summary>A list of entities as queries hand them back.</summary>
    public class EntityList<T> : List<T>
    {
        public EntityList() { }
        public EntityList(IEnumerable<T> items) : base(items) { }

        /// <summary>Replaces the whole content of the list with the given items.</summary>
        public void ReplaceRange(IEnumerable<T> items)
        {
            var copy = items?.ToList() ?? new List<T>();
            Clear();
            AddRange(copy);
        }
    }

    /// <summary>The key values of one entity.</summary>
    public sealed class PrimaryKey
    {
        public PrimaryKey(object[] values) { Values = values; }
        public object[] Values { get; }
        public override string ToString() => string.Join(",", Values.Select(v => v is DBNull ? "" : Convert.ToString(v)));
    }
}
