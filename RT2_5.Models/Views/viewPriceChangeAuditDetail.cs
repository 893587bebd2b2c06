/*
 * Maps three long columns (a key Id, CompanyCode and ProductId) onto an Entity pair: an abstract
 * row class that holds the static column descriptors and typed accessors, and a sealed class that
 * every descriptor names as its owner type.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPriceChangeAuditDetailDataRow : Entity
    {
        protected viewPriceChangeAuditDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id's descriptor alone passes a fourth argument, true. Each property reads and writes
        /// only through the descriptor declared for it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPriceChangeAuditDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPriceChangeAuditDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPriceChangeAuditDetail), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewPriceChangeAuditDetail : viewPriceChangeAuditDetailDataRow
    {
        public viewPriceChangeAuditDetail(DataRowBuilder builder) : base(builder) { }
    }
}
