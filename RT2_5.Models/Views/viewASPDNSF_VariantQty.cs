/*
 * Exposes a four-column view as an entity: a company code, a key-flagged Id and two string SKU
 * columns. Each property reads and writes through a static column descriptor, and the sealed
 * subclass adds the public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewASPDNSF_VariantQtyDataRow : Entity
    {
        protected viewASPDNSF_VariantQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewASPDNSF_VariantQty), "CompanyCode", typeof(long));
        /// <summary>
        /// Id is the only descriptor here with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewASPDNSF_VariantQty), "Id", typeof(long), true);
        /// <summary>
        /// Sku and SkuExtended are separate string columns. Nothing in this class derives one from
        /// the other, so each is read or set on its own.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewASPDNSF_VariantQty), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewASPDNSF_VariantQty), "SkuExtended", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewASPDNSF_VariantQty : viewASPDNSF_VariantQtyDataRow
    {
        public viewASPDNSF_VariantQty(DataRowBuilder builder) : base(builder) { }
    }
}
