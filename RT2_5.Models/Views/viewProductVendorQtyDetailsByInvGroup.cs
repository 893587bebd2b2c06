/*
 * Exposes a single long column of a row, CompanyCode, through one static EntityColumn descriptor
 * and a property that reads and writes it. The sealed subclass is the type that can be built.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductVendorQtyDetailsByInvGroupDataRow : Entity
    {
        protected viewProductVendorQtyDetailsByInvGroupDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductVendorQtyDetailsByInvGroup), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewProductVendorQtyDetailsByInvGroup : viewProductVendorQtyDetailsByInvGroupDataRow
    {
        /// <summary>
        /// Forwards the builder unchanged to the protected base constructor.
        /// </summary>
        public viewProductVendorQtyDetailsByInvGroup(DataRowBuilder builder) : base(builder) { }
    }
}
