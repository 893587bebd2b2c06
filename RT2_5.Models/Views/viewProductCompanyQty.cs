/*
 * Wraps one row of a product quantity view as a typed object: static EntityColumn descriptors name
 * the Id and OnHandQty columns with their CLR types, and each property passes its descriptor to
 * the inherited GetColumnValue or SetColumnValue, so values live in the Entity base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductCompanyQtyDataRow : Entity
    {
        protected viewProductCompanyQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductCompanyQty), "Id", typeof(long), true);
        /// <summary>
        /// Typed int?, so a row can report null for OnHandQty, which callers must tell apart from a
        /// stored quantity of 0.
        /// </summary>
        public static readonly EntityColumn OnHandQtyEntityColumn = new EntityColumn(typeof(viewProductCompanyQty), "OnHandQty", typeof(int?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public int? OnHandQty { get => GetColumnValue<int?>(OnHandQtyEntityColumn); set => SetColumnValue(OnHandQtyEntityColumn, value); }
    }

    public sealed partial class viewProductCompanyQty : viewProductCompanyQtyDataRow
    {
        public viewProductCompanyQty(DataRowBuilder builder) : base(builder) { }
    }
}
