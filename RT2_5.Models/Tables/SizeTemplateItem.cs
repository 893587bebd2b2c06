/*
 * Maps one SizeTemplateItem record onto typed properties and adds a SizeTemplate property that
 * queries the row's PersistenceManager for its parent. It reads the same SizeTemplateId column
 * that SizeTemplate.SizeTemplateItems filters on, so the two properties walk the same link in
 * opposite directions.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class SizeTemplateItemDataRow : Entity
    {
        protected SizeTemplateItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SizeTemplateItem), "Id", typeof(long), true);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SizeTemplateItem), "Description", typeof(string));
        /// <summary>
        /// SizeTemplateId is a non-nullable long, so every item carries some template id value to
        /// look up.
        /// </summary>
        public static readonly EntityColumn SizeTemplateIdEntityColumn = new EntityColumn(typeof(SizeTemplateItem), "SizeTemplateId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public long SizeTemplateId { get => GetColumnValue<long>(SizeTemplateIdEntityColumn); set => SetColumnValue(SizeTemplateIdEntityColumn, value); }
    }

    public sealed partial class SizeTemplateItem : SizeTemplateItemDataRow
    {
        public SizeTemplateItem(DataRowBuilder builder) : base(builder) { }

        /// <summary>The SizeTemplate this row's SizeTemplateId points to, or the null SizeTemplate.</summary>
        public SizeTemplate SizeTemplate => PersistenceManager.GetEntity<SizeTemplate>(new RdbQuery(typeof(SizeTemplate), SizeTemplateDataRow.IdEntityColumn, EntityQueryOp.EQ, SizeTemplateId));
    }
}
