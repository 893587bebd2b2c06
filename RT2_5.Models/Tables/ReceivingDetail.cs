/*
 * Maps one receiving detail row as a persistence entity. The abstract base holds a static
 * EntityColumn descriptor for each column and a typed property that reads or writes the row
 * through that descriptor. The sealed subclass only forwards its DataRowBuilder to the base. Each
 * descriptor is built with the concrete ReceivingDetail type, so it describes the entity class
 * rather than the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ReceivingDetailDataRow : Entity
    {
        protected ReceivingDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id descriptor passes true as a fourth argument; the other three columns use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceivingDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ReceivingId", typeof(long));
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ProductVendorId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ReceivingId { get => GetColumnValue<long>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        public long ProductVendorId { get => GetColumnValue<long>(ProductVendorIdEntityColumn); set => SetColumnValue(ProductVendorIdEntityColumn, value); }
    }

    public sealed partial class ReceivingDetail : ReceivingDetailDataRow
    {
        public ReceivingDetail(DataRowBuilder builder) : base(builder) { }
    }
}
