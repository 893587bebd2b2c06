/*
 * Maps a quantity-adjustment row with a single long Id column onto a typed property through
 * IdeaBlade.Persistence.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQtyAdjustDataRow : Entity
    {
        protected viewQtyAdjustDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptor names the sealed viewQtyAdjust type and passes the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQtyAdjust), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewQtyAdjust : viewQtyAdjustDataRow
    {
        /// <summary>
        /// Forwards the builder to the base constructor.
        /// </summary>
        public viewQtyAdjust(DataRowBuilder builder) : base(builder) { }
    }
}
