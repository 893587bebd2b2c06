// Stand-in for IdeaBlade DevForce's PersistenceManager: queries, saves, checkpoints, connection and
// server methods. The manager's tables are its cache and its data source in one: rows the data
// source holds are Unchanged (or Modified/Deleted with their saved values as the original version),
// rows not yet saved are Added.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using IdeaBlade.Persistence.Rdb;

namespace IdeaBlade.Persistence
{
    public partial class PersistenceManager
    {
        private readonly object _sync = new object();
        private bool _connected = true;
        private readonly List<Dictionary<DataRow, RowImage>> _checkpoints = new List<Dictionary<DataRow, RowImage>>();

        #region Data source and connection

        /// <summary>Whether the database server can be reached. While false the manager cannot
        /// connect and only cache-only queries work.</summary>
        public bool DataSourceOnline { get; set; } = true;

        public bool IsConnected => _connected && DataSourceOnline;

        public void Connect()
        {
            if (!DataSourceOnline) throw new PersistenceServerException("Unable to connect: the data source is not reachable.");
            _connected = true;
        }

        public DataSourceKeyStatus CheckDataSourceKey(string dataSourceKey)
        {
            if (!DataSourceOnline) { _connected = false; return DataSourceKeyStatus.Unavailable; }
            return string.Equals(dataSourceKey, "default", StringComparison.OrdinalIgnoreCase) ? DataSourceKeyStatus.Available : DataSourceKeyStatus.Unavailable;
        }

        /// <summary>Puts rows into the data source, as the database holds them: each entity joins
        /// its table as an Unchanged row.</summary>
        public void AddToDataSource(params Entity[] entities)
        {
            lock (_sync)
                foreach (var e in entities)
                {
                    if (e.RowState == DataRowState.Detached) e.Table.Rows.Add(e);
                    e.AcceptChanges();
                }
        }

        private void ReachDataSource(QueryStrategy strategy)
        {
            if (strategy == QueryStrategy.CacheOnly) return;
            if (!DataSourceOnline) { _connected = false; throw new PersistenceServerException("The data source is not reachable."); }
        }

        /// <summary>The rows of a type a query may see: deleted rows never; rows not yet saved only
        /// when the cache is looked at.</summary>
        internal IEnumerable<DataRow> VisibleRows(Type entityType, QueryStrategy strategy) =>
            GetTable(entityType).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                && (strategy != QueryStrategy.DataSourceOnly || r.RowState != DataRowState.Added)).ToList();

        #endregion

        #region Queries

        public EntityList<T> GetEntities<T>(QueryStrategy strategy) where T : Entity
        {
            lock (_sync)
            {
                ReachDataSource(strategy);
                return new EntityList<T>(VisibleRows(typeof(T), strategy).Cast<T>());
            }
        }

        public EntityList<T> GetEntities<T>(IEntityQuery query, QueryStrategy strategy = QueryStrategy.Normal) where T : Entity
        {
            lock (_sync)
            {
                var q = query as EntityQuery ?? throw new ArgumentException("Unknown query kind.", nameof(query));
                ReachDataSource(q is StoredProcRdbQuery || q is PassthruRdbQuery ? QueryStrategy.DataSourceOnly : strategy);
                return new EntityList<T>(q.Run(this, strategy).Cast<T>());
            }
        }

        public EntityList<T> GetEntities<T>(IEntityQuery query, QueryStrategy strategy, EffDateCriteria criteria) where T : Entity =>
            GetEntities<T>(query, strategy);

        /// <summary>The first entity the query yields, or the type's null entity.</summary>
        public T GetEntity<T>(IEntityQuery query, QueryStrategy strategy = QueryStrategy.Normal) where T : Entity =>
            GetEntities<T>(query, strategy).FirstOrDefault() ?? GetNullEntity<T>();

        /// <summary>The first entity the query yields, or the null entity of the query's type.</summary>
        public Entity GetEntity(IEntityQuery query, QueryStrategy strategy) =>
            GetEntities<Entity>(query, strategy).FirstOrDefault() ?? GetTable(query.EntityType).NullEntity;

        /// <summary>Starts the query and returns at once; the entities land in the cache.</summary>
        public Task<EntityList<T>> GetEntitiesAsync<T>(IEntityQuery query, QueryStrategy strategy, object userToken) where T : Entity =>
            Task.Run(() => GetEntities<T>(query, strategy));

        /// <summary>Reads the entities again from the data source. The data source's values are the
        /// rows' saved (original) values; PreserveChanges keeps local edits over them, so entities
        /// with edits keep them and unchanged ones already hold the saved values.</summary>
        public void RefetchEntities<T>(IEnumerable<T> entities, MergeStrategy mergeStrategy) where T : Entity
        {
            lock (_sync) ReachDataSource(QueryStrategy.DataSourceOnly);
        }

        #endregion

        #region Saving

        public SaveResult SaveChanges() => SaveChanges(null);

        /// <summary>Saves the pending changes of the given entities (all when null): the data
        /// source takes them and they become Unchanged. Like the database, it refuses a row whose
        /// key is empty or already held by another row; such rows get the database's message as
        /// row error and are listed in the SaveResult of the PersistenceManagerSaveException
        /// thrown, and nothing is saved.</summary>
        public SaveResult SaveChanges(IEnumerable<Entity> entities)
        {
            lock (_sync)
            {
                ReachDataSource(QueryStrategy.DataSourceOnly);
                var pending = (entities ?? DataSet.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<Entity>()))
                    .Where(e => e != null && !e.IsNullEntity && e.RowState != DataRowState.Unchanged && e.RowState != DataRowState.Detached).Distinct().ToList();
                var result = new SaveResult();
                foreach (var e in pending)
                {
                    e.ClearErrors();
                    if (e.RowState == DataRowState.Deleted) continue;
                    var table = (EntityTable)e.Table;
                    if (table.KeyColumns.Length == 0) continue;
                    string name = e.GetType().Name;
                    var emptyKey = table.KeyColumns.FirstOrDefault(c => e[c] is DBNull);
                    if (emptyKey != null)
                        e.RowError = $"Cannot insert the value NULL into column '{emptyKey.ColumnName}', table 'dbo.{name}'; column does not allow nulls. INSERT fails.";
                    else if (table.Rows.Cast<DataRow>().Any(r => r != e && SavedOrPending(r, pending) && table.KeyColumns.All(c => r[c] is object v && !(v is DBNull) && EntityQuery.Compare(v, e[c]) == 0)))
                        e.RowError = $"Violation of PRIMARY KEY constraint 'PK_{name}'. Cannot insert duplicate key in object 'dbo.{name}'. The duplicate key value is ({e.PrimaryKey}).";
                    else continue;
                    result.EntitiesWithErrors.Add(e);
                }
                if (result.EntitiesWithErrors.Count > 0) throw new PersistenceManagerSaveException(result);
                foreach (var e in pending) e.AcceptChanges();
                result.Ok = true;
                return result;
            }
        }

        // A row the database holds (saved) or is about to hold (in this save), not being deleted.
        private static bool SavedOrPending(DataRow r, List<Entity> pending) =>
            r.RowState == DataRowState.Deleted ? false : r.RowState != DataRowState.Added || pending.Contains(r as Entity);


        public void RejectChanges()
        {
            lock (_sync) DataSet.RejectChanges();
        }

        #endregion

        #region Checkpoints

        private sealed class RowImage
        {
            public DataRowState State;
            public object[] Original, Current;
        }

        private static object[] Values(DataRow row, DataRowVersion version) =>
            row.HasVersion(version) ? row.Table.Columns.Cast<DataColumn>().Select(c => row[c, version]).ToArray() : null;

        /// <summary>Remembers the state of every row, for RollbackCheckpoint.</summary>
        public void BeginCheckpoint()
        {
            lock (_sync)
                _checkpoints.Add(DataSet.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>())
                    .ToDictionary(r => r, r => new RowImage { State = r.RowState, Original = Values(r, DataRowVersion.Original), Current = Values(r, DataRowVersion.Current) }));
        }

        /// <summary>Puts every row back as it was at the last BeginCheckpoint: rows added since are
        /// removed, removed rows come back, values and states return.</summary>
        public void RollbackCheckpoint()
        {
            lock (_sync)
            {
                if (_checkpoints.Count == 0) throw new InvalidOperationException("No checkpoint to roll back.");
                var images = _checkpoints[_checkpoints.Count - 1];
                _checkpoints.RemoveAt(_checkpoints.Count - 1);
                foreach (var row in DataSet.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()).ToList())
                    if (!images.ContainsKey(row)) row.Table.Rows.Remove(row);
                foreach (var pair in images) Restore(pair.Key, pair.Value);
            }
        }

        private static void Restore(DataRow row, RowImage image)
        {
            if (row.RowState == DataRowState.Detached) row.Table.Rows.Add(row);
            if (row.RowState == DataRowState.Deleted) row.RejectChanges();
            if (image.State == DataRowState.Added)
            {
                if (row.RowState != DataRowState.Added) { row.AcceptChanges(); row.SetAdded(); }
                row.ItemArray = image.Current;
                return;
            }
            row.ItemArray = image.Original;
            row.AcceptChanges();
            if (image.State == DataRowState.Modified) row.ItemArray = image.Current;
            else if (image.State == DataRowState.Deleted) row.Delete();
        }

        #endregion

        #region Server methods

        /// <summary>Runs a server method against this manager's data and gives back its answer. Like
        /// the database, it runs one server method at a time.</summary>
        public object InvokeServerMethod(ServerRpcPersistenceDelegate method, params object[] args)
        {
            ReachDataSource(QueryStrategy.DataSourceOnly);
            lock (_sync) return method(this, args);
        }

        /// <summary>Starts a server method and returns at once.</summary>
        public Task<object> InvokeServerMethodAsync(ServerRpcPersistenceDelegate method, object userToken, params object[] args) =>
            Task.Run(() => InvokeServerMethod(method, args));

        #endregion
    }
}
