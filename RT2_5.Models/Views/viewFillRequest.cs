/*
 * Gives typed access to the rows of a view through six columns. The abstract row class declares
 * one static EntityColumn descriptor per column, and each descriptor names its column, its CLR
 * type and the sealed viewFillRequest type that owns it. Each property reads or writes its value
 * through the inherited GetColumnValue or SetColumnValue, keyed by its own descriptor. The sealed
 * subclass is the concrete type that row objects are created as.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewFillRequestDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so only the sealed subclass can call it, and it passes the
        /// builder to Entity unchanged.
        /// </summary>
        protected viewFillRequestDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewFillRequest), "CompanyCode", typeof(long));
        /// <summary>
        /// Id is the only column here built with the trailing true argument; the other five use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewFillRequest), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewFillRequest), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewFillRequest), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewFillRequest), "ProductId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewFillRequest), "WorkstationId", typeof(long));
        /// <summary>
        /// The property's type argument repeats the long given to its descriptor. The column is
        /// found by the string in the descriptor, so renaming the property keeps the mapping, while
        /// editing that string changes it.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewFillRequest : viewFillRequestDataRow
    {
        public viewFillRequest(DataRowBuilder builder) : base(builder) { }
    }
}
