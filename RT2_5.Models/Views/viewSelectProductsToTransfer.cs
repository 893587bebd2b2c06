/*
 * Gives typed access to a row with an Id, a bool AllowOnTransfer flag, an InvGroupId and a
 * ModifyDate. Static descriptors in the abstract base are shared by every instance, and each
 * property routes its get and set through one of them. The sealed class below is the concrete type
 * created from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSelectProductsToTransferDataRow : Entity
    {
        protected viewSelectProductsToTransferDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone is built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSelectProductsToTransfer), "Id", typeof(long), true);
        /// <summary>
        /// AllowOnTransfer is a non-nullable bool on both the descriptor and the property. This
        /// class only exposes the stored value and filters nothing on it.
        /// </summary>
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewSelectProductsToTransfer), "AllowOnTransfer", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSelectProductsToTransfer), "InvGroupId", typeof(long));
        /// <summary>
        /// ModifyDate is a plain DateTime, so the property returns a DateTime and never null.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewSelectProductsToTransfer), "ModifyDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool AllowOnTransfer { get => GetColumnValue<bool>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public sealed partial class viewSelectProductsToTransfer : viewSelectProductsToTransferDataRow
    {
        public viewSelectProductsToTransfer(DataRowBuilder builder) : base(builder) { }
    }
}
