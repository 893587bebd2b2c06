/*
 * Presents a five-column row as a typed entity. The static descriptors are built once per type and
 * shared by every row. Each property passes its descriptor to the base class's GetColumnValue or
 * SetColumnValue, so values live in the row's stored data, not in fields of this class.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCombinePODataDataRow : Entity
    {
        protected viewCombinePODataDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn PODestInvGroupIdEntityColumn = new EntityColumn(typeof(viewCombinePOData), "PODestInvGroupId", typeof(long));
        /// <summary>
        /// POId is the only column here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewCombinePOData), "POId", typeof(long), true);
        public static readonly EntityColumn POOrderStatusEntityColumn = new EntityColumn(typeof(viewCombinePOData), "POOrderStatus", typeof(string));
        public static readonly EntityColumn POOrderTypeEntityColumn = new EntityColumn(typeof(viewCombinePOData), "POOrderType", typeof(string));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewCombinePOData), "VendorId", typeof(long));
        /// <summary>
        /// Each property's generic type must match the typeof on its descriptor, long here for
        /// typeof(long); the two string columns are the only ones that can take null through their
        /// setters.
        /// </summary>
        public long PODestInvGroupId { get => GetColumnValue<long>(PODestInvGroupIdEntityColumn); set => SetColumnValue(PODestInvGroupIdEntityColumn, value); }
        public long POId { get => GetColumnValue<long>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string POOrderStatus { get => GetColumnValue<string>(POOrderStatusEntityColumn); set => SetColumnValue(POOrderStatusEntityColumn, value); }
        public string POOrderType { get => GetColumnValue<string>(POOrderTypeEntityColumn); set => SetColumnValue(POOrderTypeEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
    }

    public sealed partial class viewCombinePOData : viewCombinePODataDataRow
    {
        public viewCombinePOData(DataRowBuilder builder) : base(builder) { }
    }
}
