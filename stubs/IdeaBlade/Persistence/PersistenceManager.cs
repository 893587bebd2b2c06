// Stand-in for IdeaBlade DevForce's PersistenceManager: it holds the entity tables in memory and
// stands in for the database behind it as well.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public partial class PersistenceManager
    {
        public PersistenceManager() { }

        /// <summary>Every entity table this manager holds.</summary>
        public DataSet DataSet { get; } = new DataSet("PersistenceManager");

        private readonly Dictionary<Type, EntityTable> _tables = new Dictionary<Type, EntityTable>();

        public EntityTable GetTable(Type entityType)
        {
            lock (_tables)
            {
                if (_tables.TryGetValue(entityType, out var table)) return table;
                table = new EntityTable(entityType, this);
                DataSet.Tables.Add(table);
                _tables.Add(entityType, table);
                return table;
            }
        }

        /// <summary>A new detached entity of type T; AddToManager puts it into the cache.</summary>
        public T CreateEntity<T>() where T : Entity => (T)GetTable(typeof(T)).NewRow();

        public T GetNullEntity<T>() where T : Entity => (T)GetTable(typeof(T)).NullEntity;

        /// <summary>Gives the entity the next free value of a numeric key column.</summary>
        public void GenerateId(Entity entity, EntityColumn column)
        {
            var table = GetTable(column.EntityType);
            long max = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && !(r[column.ColumnName] is DBNull))
                .Select(r => Convert.ToInt64(r[column.ColumnName])).DefaultIfEmpty(0).Max();
            entity[column.ColumnName] = Convert.ChangeType(max + 1, column.DataType);
        }
    }
}
