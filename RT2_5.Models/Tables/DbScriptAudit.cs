/*
 * Maps an audit row with its own Id and a ScriptId column through the model's usual pattern: a
 * static EntityColumn descriptor per column and a typed property that reads and writes through it.
 * The sealed class adds no further behavior.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class DbScriptAuditDataRow : Entity
    {
        protected DbScriptAuditDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DbScriptAudit), "Id", typeof(long), true);
        public static readonly EntityColumn ScriptIdEntityColumn = new EntityColumn(typeof(DbScriptAudit), "ScriptId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ScriptId { get => GetColumnValue<long>(ScriptIdEntityColumn); set => SetColumnValue(ScriptIdEntityColumn, value); }
    }

    public sealed partial class DbScriptAudit : DbScriptAuditDataRow
    {
        public DbScriptAudit(DataRowBuilder builder) : base(builder) { }
    }
}
