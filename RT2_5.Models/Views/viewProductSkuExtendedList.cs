/*
 * Gives typed access to a four-column product row of Id, Inactive, Sku and SkuExtended. The
 * abstract base declares one static EntityColumn per column, shared by every instance, and each
 * descriptor links its property to the column through GetColumnValue and SetColumnValue. The
 * sealed class only forwards its DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSkuExtendedListDataRow : Entity
    {
        protected viewProductSkuExtendedListDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "Inactive", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductSkuExtendedList), "SkuExtended", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// Inactive is read with the bool type argument, matching its descriptor.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewProductSkuExtendedList : viewProductSkuExtendedListDataRow
    {
        public viewProductSkuExtendedList(DataRowBuilder builder) : base(builder) { }
    }
}
