/*
 * Exposes WorkstationId and CompanyCode, both long, of a row through static EntityColumn
 * descriptors and properties that get and set through them. The sealed subclass provides the
 * public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationLastCashCountDataRow : Entity
    {
        protected viewWorkstationLastCashCountDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// WorkstationId is declared with the extra true argument and CompanyCode is not.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewWorkstationLastCashCount), "WorkstationId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkstationLastCashCount), "CompanyCode", typeof(long));
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewWorkstationLastCashCount : viewWorkstationLastCashCountDataRow
    {
        /// <summary>
        /// Passes the builder straight to the protected base constructor.
        /// </summary>
        public viewWorkstationLastCashCount(DataRowBuilder builder) : base(builder) { }
    }
}
