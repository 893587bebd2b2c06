/*
 * Maps one SizeTemplate record onto typed properties and adds two navigation properties that query
 * through the row's PersistenceManager. ProductType looks up the ProductType whose Id equals
 * ProductTypeId. SizeTemplateItems fetches the SizeTemplateItem rows whose SizeTemplateId equals
 * this Id, the reverse of SizeTemplateItem.SizeTemplate.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class SizeTemplateDataRow : Entity
    {
        protected SizeTemplateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SizeTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(SizeTemplate), "Name", typeof(string));
        public static readonly EntityColumn ProductTypeIdEntityColumn = new EntityColumn(typeof(SizeTemplate), "ProductTypeId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public long ProductTypeId { get => GetColumnValue<long>(ProductTypeIdEntityColumn); set => SetColumnValue(ProductTypeIdEntityColumn, value); }
    }

    public sealed partial class SizeTemplate : SizeTemplateDataRow
    {
        public SizeTemplate(DataRowBuilder builder) : base(builder) { }

        /// <summary>The ProductType this row's ProductTypeId points to, or the null ProductType.</summary>
        public ProductType ProductType => PersistenceManager.GetEntity<ProductType>(new RdbQuery(typeof(ProductType), ProductTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductTypeId));

        /// <summary>The SizeTemplateItem rows whose SizeTemplateId is this row's Id.</summary>
        public EntityList<SizeTemplateItem> SizeTemplateItems => PersistenceManager.GetEntities<SizeTemplateItem>(new RdbQuery(typeof(SizeTemplateItem), SizeTemplateItemDataRow.SizeTemplateIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
