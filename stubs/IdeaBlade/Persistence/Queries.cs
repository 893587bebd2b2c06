// Stand-in for IdeaBlade DevForce's queries (not served by any registry): RdbQuery clauses, operators,
// order, spans and subqueries are evaluated in memory against the rows of the manager's tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public enum EntityQueryOp { EQ, NE, GT, GE, LT, LE, In, Between, Contains, IsNull, IsNotNull }

    public enum EntityBooleanOp { And, Or }

    /// <summary>Where a query looks: the cache (the manager's rows), the data source, or both.</summary>
    public enum QueryStrategy { Normal, CacheOnly, DataSourceOnly, DataSourceThenCache }

    /// <summary>Effective-date criteria. The entity types here carry no effective-date columns, so
    /// Current selects no further than the query itself.</summary>
    public enum EffDateCriteria { Current }

    public enum UseDTCOption { False, True }

    /// <summary>Transaction settings a caller may give a query; the in-memory data source runs every
    /// query in one step, so they are only held.</summary>
    public class TransactionSettings
    {
        public TransactionSettings(UseDTCOption useDTC, System.Transactions.IsolationLevel isolationLevel, TimeSpan timeout)
        {
            UseDTC = useDTC; IsolationLevel = isolationLevel; Timeout = timeout;
        }
        public UseDTCOption UseDTC { get; }
        public System.Transactions.IsolationLevel IsolationLevel { get; }
        public TimeSpan Timeout { get; }
    }

    /// <summary>A relation between two entity types: the child's column holds the parent's key.</summary>
    public class EntityRelation
    {
        public EntityRelation(Type parentType, string parentColumnName, Type childType, string childColumnName)
        {
            ParentType = parentType; ParentColumnName = parentColumnName; ChildType = childType; ChildColumnName = childColumnName;
        }
        public Type ParentType { get; }
        public string ParentColumnName { get; }
        public Type ChildType { get; }
        public string ChildColumnName { get; }
    }

    public interface IEntityQuery
    {
        Type EntityType { get; }
        void AddClause(EntityColumn column, EntityQueryOp op, params object[] values);
        void AddSpan(EntityRelation relation);
    }

    public abstract class EntityQuery : IEntityQuery
    {
        protected EntityQuery(Type entityType) { EntityType = entityType; }
        public Type EntityType { get; }

        void IEntityQuery.AddClause(EntityColumn column, EntityQueryOp op, params object[] values) => AddClauseCore(column, op, values);
        void IEntityQuery.AddSpan(EntityRelation relation) => AddSpanCore(relation);
        internal virtual void AddClauseCore(EntityColumn column, EntityQueryOp op, object[] values) =>
            throw new NotSupportedException($"A {GetType().Name} takes no clauses.");
        internal virtual void AddSpanCore(EntityRelation relation) =>
            throw new NotSupportedException($"A {GetType().Name} takes no spans.");

        /// <summary>The rows the query yields, in order.</summary>
        internal abstract IEnumerable<DataRow> Run(PersistenceManager manager, QueryStrategy strategy);

        /// <summary>Compares two values the way the database does: numbers by value, strings without
        /// regard to case or trailing blanks, a date with a string as dates.</summary>
        internal static int Compare(object a, object b)
        {
            if (a is Enum) a = Convert.ChangeType(a, Enum.GetUnderlyingType(a.GetType()));
            if (b is Enum) b = Convert.ChangeType(b, Enum.GetUnderlyingType(b.GetType()));
            if (a is DateTime && b is string text) b = DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (a is string || b is string || a is char || b is char)
                return string.Compare(Convert.ToString(a).TrimEnd(), Convert.ToString(b).TrimEnd(), StringComparison.OrdinalIgnoreCase);
            if (IsNumber(a) && IsNumber(b))
            {
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch (OverflowException) { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); }
            }
            if (a is bool || b is bool) return Convert.ToBoolean(a).CompareTo(Convert.ToBoolean(b));
            if (a is DateTimeOffset ao) a = ao.DateTime;
            if (b is DateTimeOffset bo) b = bo.DateTime;
            if (a.GetType() != b.GetType()) b = Convert.ChangeType(b, a.GetType());
            return Comparer.Default.Compare(a, b);
        }

        private static bool IsNumber(object v) =>
            v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal;

        internal static bool IsNull(object v) => v == null || v is DBNull;
    }

    /// <summary>One condition on a column.</summary>
    internal sealed class QueryClause
    {
        public QueryClause(EntityColumn column, EntityQueryOp op, object[] values)
        {
            Column = column; Op = op;
            values = values ?? new object[] { null };
            // A single collection (list, array of value types, ToList()) stands for its items.
            Values = values.Length == 1 && values[0] is IEnumerable items && !(values[0] is string) ? items.Cast<object>().ToArray() : values;
        }
        public EntityColumn Column { get; }
        public EntityQueryOp Op { get; }
        public object[] Values { get; }

        public override string ToString() => $"{Column.ColumnName} {Op} {string.Join(",", Values.Select(v => v ?? "null"))}".TrimEnd();

        public bool Matches(DataRow row)
        {
            if (!row.Table.Columns.Contains(Column.ColumnName))
                throw new PersistenceServerException($"Invalid column name '{Column.ColumnName}' for {row.Table.TableName}.");
            object v = row[Column.ColumnName];
            bool isNull = EntityQuery.IsNull(v);
            object first = Values.Length > 0 ? Values[0] : null;
            switch (Op)
            {
                case EntityQueryOp.IsNull: return isNull;
                case EntityQueryOp.IsNotNull: return !isNull;
                case EntityQueryOp.EQ: return EntityQuery.IsNull(first) ? isNull : !isNull && EntityQuery.Compare(v, first) == 0;
                case EntityQueryOp.NE: return EntityQuery.IsNull(first) ? !isNull : !isNull && EntityQuery.Compare(v, first) != 0;
                case EntityQueryOp.GT: return !isNull && !EntityQuery.IsNull(first) && EntityQuery.Compare(v, first) > 0;
                case EntityQueryOp.GE: return !isNull && !EntityQuery.IsNull(first) && EntityQuery.Compare(v, first) >= 0;
                case EntityQueryOp.LT: return !isNull && !EntityQuery.IsNull(first) && EntityQuery.Compare(v, first) < 0;
                case EntityQueryOp.LE: return !isNull && !EntityQuery.IsNull(first) && EntityQuery.Compare(v, first) <= 0;
                case EntityQueryOp.In: return !isNull && Values.Any(x => !EntityQuery.IsNull(x) && EntityQuery.Compare(v, x) == 0);
                case EntityQueryOp.Between:
                    if (Values.Length != 2) throw new ArgumentException("Between takes two values.");
                    return !isNull && !EntityQuery.IsNull(Values[0]) && !EntityQuery.IsNull(Values[1])
                        && EntityQuery.Compare(v, Values[0]) >= 0 && EntityQuery.Compare(v, Values[1]) <= 0;
                case EntityQueryOp.Contains:
                    return !isNull && !EntityQuery.IsNull(first) && Convert.ToString(v).IndexOf(Convert.ToString(first), StringComparison.OrdinalIgnoreCase) >= 0;
                default: throw new NotSupportedException(Op.ToString());
            }
        }
    }
}

namespace IdeaBlade.Persistence.Rdb
{
    /// <summary>A query over one entity type: clauses in postfix order (AddOperator joins the two
    /// items before it; what is left at the end is joined by And), order, spans and subqueries.</summary>
    public class RdbQuery : EntityQuery
    {
        private readonly List<object> _terms = new List<object>();
        private readonly List<KeyValuePair<EntityColumn, ListSortDirection>> _orderBy = new List<KeyValuePair<EntityColumn, ListSortDirection>>();

        public RdbQuery(Type entityType) : base(entityType) { }

        public RdbQuery(Type entityType, EntityColumn column, EntityQueryOp op, params object[] values) : base(entityType)
        {
            AddClause(column, op, values);
        }

        public List<EntityRelation> Spans { get; } = new List<EntityRelation>();
        public List<RdbSubquery> Subqueries { get; } = new List<RdbSubquery>();

        public RdbQuery AddClause(EntityColumn column, EntityQueryOp op, params object[] values)
        {
            _terms.Add(new QueryClause(column, op, values));
            return this;
        }

        public void AddOperator(EntityBooleanOp op)
        {
            if (_terms.Count < 2) throw new InvalidOperationException("AddOperator needs two clauses before it.");
            _terms.Add(op);
        }

        public void AddOrderBy(EntityColumn column, ListSortDirection direction = ListSortDirection.Ascending) =>
            _orderBy.Add(new KeyValuePair<EntityColumn, ListSortDirection>(column, direction));

        /// <summary>Related entities to bring along; the in-memory data source and the cache are the
        /// same rows, so they are already at hand.</summary>
        public void AddSpan(EntityRelation relation) => Spans.Add(relation);

        /// <summary>A subquery over the other end of the relation: a row is kept when a related row
        /// matches the subquery's clauses.</summary>
        public RdbSubquery AddSubquery(EntityRelation relation)
        {
            var sub = new RdbSubquery(relation, EntityType);
            Subqueries.Add(sub);
            return sub;
        }

        internal override void AddClauseCore(EntityColumn column, EntityQueryOp op, object[] values) => AddClause(column, op, values);
        internal override void AddSpanCore(EntityRelation relation) => AddSpan(relation);

        /// <summary>The query in postfix form, for logs.</summary>
        public override string ToString() => $"{EntityType.Name}: {string.Join(" ", _terms)}";

        internal bool HasConditions => _terms.Count > 0 || Subqueries.Any(s => s.HasConditions);

        internal bool Matches(DataRow row, PersistenceManager manager, QueryStrategy strategy)
        {
            var stack = new Stack<bool>();
            foreach (var term in _terms)
            {
                if (term is QueryClause clause) { stack.Push(clause.Matches(row)); continue; }
                bool b = stack.Pop(), a = stack.Pop();
                stack.Push((EntityBooleanOp)term == EntityBooleanOp.And ? a && b : a || b);
            }
            return stack.All(x => x) && Subqueries.All(s => s.Matches(row, manager, strategy));
        }

        internal override IEnumerable<DataRow> Run(PersistenceManager manager, QueryStrategy strategy)
        {
            var rows = manager.VisibleRows(EntityType, strategy).Where(r => Matches(r, manager, strategy)).ToList();
            if (_orderBy.Count == 0) return rows;
            IOrderedEnumerable<DataRow> ordered = null;
            foreach (var o in _orderBy)
            {
                var name = o.Key.ColumnName;
                var cmp = Comparer<object>.Create((a, b) => IsNull(a) ? (IsNull(b) ? 0 : -1) : IsNull(b) ? 1 : Compare(a, b));
                bool desc = o.Value == ListSortDirection.Descending;
                ordered = ordered == null
                    ? (desc ? rows.OrderByDescending(r => r[name], cmp) : rows.OrderBy(r => r[name], cmp))
                    : (desc ? ordered.ThenByDescending(r => r[name], cmp) : ordered.ThenBy(r => r[name], cmp));
            }
            return ordered.ToList();
        }
    }

    public class RdbSubquery : RdbQuery
    {
        internal RdbSubquery(EntityRelation relation, Type outerType)
            : base(relation.ChildType.IsAssignableFrom(outerType) ? relation.ParentType
                 : relation.ParentType.IsAssignableFrom(outerType) ? relation.ChildType
                 : throw new ArgumentException($"The relation does not join {outerType.Name}."))
        {
            Relation = relation;
            OuterIsChild = relation.ChildType.IsAssignableFrom(outerType);
        }

        public EntityRelation Relation { get; }
        private bool OuterIsChild { get; }

        /// <summary>True when some related row of the outer row matches; a subquery without clauses
        /// only carries spans and keeps every row.</summary>
        internal new bool Matches(DataRow outer, PersistenceManager manager, QueryStrategy strategy)
        {
            if (!HasConditions) return true;
            object key = outer[OuterIsChild ? Relation.ChildColumnName : Relation.ParentColumnName];
            if (IsNull(key)) return false;
            string otherColumn = OuterIsChild ? Relation.ParentColumnName : Relation.ChildColumnName;
            return manager.VisibleRows(EntityType, strategy)
                .Any(r => !IsNull(r[otherColumn]) && Compare(r[otherColumn], key) == 0 && base.Matches(r, manager, strategy));
        }
    }

    /// <summary>Runs another query a page at a time: each fetch gives the current page and tells
    /// whether it was the last; NextPage moves on.</summary>
    public class PagedRdbQuery : EntityQuery
    {
        public PagedRdbQuery(EntityQuery query) : base(query.EntityType) { Query = query; }

        public EntityQuery Query { get; }
        /// <summary>Rows per page; zero or less gives every row in one page.</summary>
        public int PageSize { get; set; }
        /// <summary>When true each page starts with the last row of the page before.</summary>
        public bool PagesShouldOverlap { get; set; }
        public int CurrentPage { get; private set; }
        public bool IsLastPage { get; private set; }

        public void NextPage() => CurrentPage++;

        internal override void AddClauseCore(EntityColumn column, EntityQueryOp op, object[] values) => ((IEntityQuery)Query).AddClause(column, op, values);
        internal override void AddSpanCore(EntityRelation relation) => ((IEntityQuery)Query).AddSpan(relation);

        internal override IEnumerable<DataRow> Run(PersistenceManager manager, QueryStrategy strategy)
        {
            var all = Query.Run(manager, strategy).ToList();
            if (PageSize <= 0) { IsLastPage = true; return CurrentPage == 0 ? all : new List<DataRow>(); }
            int step = PagesShouldOverlap && PageSize > 1 ? PageSize - 1 : PageSize;
            int start = CurrentPage * step;
            IsLastPage = start + PageSize >= all.Count;
            return all.Skip(start).Take(PageSize).ToList();
        }
    }

    /// <summary>A stored procedure call. The procedure runs in the database, which this stand-in
    /// is not: the answer is the rows the data source holds for the result type. The parameters
    /// are kept as given.</summary>
    public class StoredProcRdbQuery : EntityQuery
    {
        public StoredProcRdbQuery(string schema, string procedureName, Type entityType) : base(entityType)
        {
            Schema = schema; ProcedureName = procedureName;
        }
        public string Schema { get; }
        public string ProcedureName { get; }
        public List<IdeaBlade.Rdb.RdbParameter> Parameters { get; } = new List<IdeaBlade.Rdb.RdbParameter>();
        public int CommandTimeout { get; set; }

        internal override IEnumerable<DataRow> Run(PersistenceManager manager, QueryStrategy strategy) =>
            manager.VisibleRows(EntityType, QueryStrategy.DataSourceOnly).ToList();
    }

    /// <summary>Raw SQL sent through. There is no SQL engine here: the answer is the rows the data
    /// source holds for the result type; the SQL text is kept.</summary>
    public class PassthruRdbQuery : EntityQuery
    {
        public PassthruRdbQuery(Type entityType, string sql) : base(entityType) { Sql = sql; }
        public string Sql { get; }

        internal override IEnumerable<DataRow> Run(PersistenceManager manager, QueryStrategy strategy) =>
            manager.VisibleRows(EntityType, QueryStrategy.DataSourceOnly).ToList();
    }
}

namespace IdeaBlade.Rdb
{
    /// <summary>A parameter of a stored procedure query.</summary>
    public class RdbParameter
    {
        public RdbParameter(string parameterName, DbType dbType) { ParameterName = parameterName; DbType = dbType; }
        public string ParameterName { get; }
        public DbType DbType { get; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }
}
