/*
 * Maps a view row of defective quantity per vendor, with company code, inventory group id and
 * vendor id alongside the quantity. Each property is read and written through a static
 * EntityColumn. None of the four columns is built with the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDefectiveQtyByVendorDataRow : Entity
    {
        protected viewDefectiveQtyByVendorDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewDefectiveQtyByVendor), "CompanyCode", typeof(long));
        /// <summary>
        /// The column name and property are both spelled DeffectiveQuantity and must stay matched.
        /// The value is a decimal, not an integer count, so fractional quantities can be held.
        /// </summary>
        public static readonly EntityColumn DeffectiveQuantityEntityColumn = new EntityColumn(typeof(viewDefectiveQtyByVendor), "DeffectiveQuantity", typeof(decimal));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDefectiveQtyByVendor), "InvGroupId", typeof(long));
        /// <summary>
        /// VendorId, CompanyCode and InvGroupId are all non-nullable longs.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewDefectiveQtyByVendor), "VendorId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public decimal DeffectiveQuantity { get => GetColumnValue<decimal>(DeffectiveQuantityEntityColumn); set => SetColumnValue(DeffectiveQuantityEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
    }

    public sealed partial class viewDefectiveQtyByVendor : viewDefectiveQtyByVendorDataRow
    {
        public viewDefectiveQtyByVendor(DataRowBuilder builder) : base(builder) { }
    }
}
