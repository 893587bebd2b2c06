/*
 * Maps rows of viewUomSubItemQty to entities carrying three long columns: Id, InvGroupId and
 * InvStoreQtyId. Static descriptors in the abstract base are shared by all rows, the properties
 * route through GetColumnValue<long> and SetColumnValue, and the sealed subclass is the concrete
 * type built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewUomSubItemQtyDataRow : Entity
    {
        protected viewUomSubItemQtyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone passes the extra true argument to EntityColumn.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewUomSubItemQty), "InvStoreQtyId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
    }

    public sealed partial class viewUomSubItemQty : viewUomSubItemQtyDataRow
    {
        public viewUomSubItemQty(DataRowBuilder builder) : base(builder) { }
    }
}
