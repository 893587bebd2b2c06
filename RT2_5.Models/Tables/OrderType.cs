/*
 * Maps an order type row, holding an Id, a company code and a description, as an entity whose
 * properties read and write row columns through static EntityColumn descriptors. The abstract
 * DataRow class holds the columns and accessors, while the sealed OrderType adds only its
 * constructor, so OrderType is the type code builds and queries.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OrderTypeDataRow : Entity
    {
        protected OrderTypeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id column passes the extra trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OrderType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OrderType), "CompanyCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(OrderType), "Description", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public sealed partial class OrderType : OrderTypeDataRow
    {
        public OrderType(DataRowBuilder builder) : base(builder) { }
    }
}
