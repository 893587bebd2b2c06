/*
 * Gives typed access to a four-column view (Id, CompanyCode, CustomerCode, IdNumber). The abstract
 * base holds one static EntityColumn descriptor per column and one property per column, which
 * reads and writes through the inherited GetColumnValue and SetColumnValue. The sealed subclass is
 * the concrete type that every descriptor is registered against.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewServicedItemDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so only the sealed subclass can build the row.
        /// DataRowBuilder has no public constructor, so instances come from the persistence layer's
        /// table machinery, not from calling new.
        /// </summary>
        protected viewServicedItemDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the extra true argument. Each descriptor names typeof(viewServicedItem),
        /// the sealed subclass, and not this abstract base.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewServicedItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewServicedItem), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewServicedItem), "CustomerCode", typeof(long));
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(viewServicedItem), "IdNumber", typeof(string));
        /// <summary>
        /// Each property must pass its own descriptor. If a line is copied and its descriptor is
        /// left unchanged, two properties end up reading and writing the same column.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string IdNumber { get => GetColumnValue<string>(IdNumberEntityColumn); set => SetColumnValue(IdNumberEntityColumn, value); }
    }

    public sealed partial class viewServicedItem : viewServicedItemDataRow
    {
        public viewServicedItem(DataRowBuilder builder) : base(builder) { }
    }
}
