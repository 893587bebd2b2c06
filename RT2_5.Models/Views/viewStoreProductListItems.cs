/*
 * Exposes the four columns of viewStoreProductListItems as typed properties. The abstract base
 * declares one static EntityColumn per column and a property that reads or writes its column
 * through that descriptor. The sealed subclass is the concrete type built from a DataRowBuilder.
 * Each descriptor names the sealed type, so both classes share one set of columns.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewStoreProductListItemsDataRow : Entity
    {
        protected viewStoreProductListItemsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// PkId is the only column here built with the extra true argument; the other three use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "PkId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "InvGroupId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewStoreProductListItems), "ProductId", typeof(long));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewStoreProductListItems : viewStoreProductListItemsDataRow
    {
        public viewStoreProductListItems(DataRowBuilder builder) : base(builder) { }
    }
}
