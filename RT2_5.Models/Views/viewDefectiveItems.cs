/*
 * Maps a defective-items view row to company code, id, inventory group id, a processed flag and an
 * RMA item reference. Each property is a pass-through to GetColumnValue or SetColumnValue with its
 * static EntityColumn descriptor. No code here changes the Processed flag on its own. Rows are
 * built only from a DataRowBuilder handed up to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDefectiveItemsDataRow : Entity
    {
        protected viewDefectiveItemsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewDefectiveItems), "CompanyCode", typeof(long));
        /// <summary>
        /// Id is the only one of the five columns built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewDefectiveItems), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDefectiveItems), "InvGroupId", typeof(long));
        /// <summary>
        /// Processed is a non-nullable bool, so every row reads as either processed or not.
        /// </summary>
        public static readonly EntityColumn ProcessedEntityColumn = new EntityColumn(typeof(viewDefectiveItems), "Processed", typeof(bool));
        /// <summary>
        /// RMAItemsId is a non-nullable long held separately from Id; this class does not look up
        /// the row it refers to.
        /// </summary>
        public static readonly EntityColumn RMAItemsIdEntityColumn = new EntityColumn(typeof(viewDefectiveItems), "RMAItemsId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool Processed { get => GetColumnValue<bool>(ProcessedEntityColumn); set => SetColumnValue(ProcessedEntityColumn, value); }
        public long RMAItemsId { get => GetColumnValue<long>(RMAItemsIdEntityColumn); set => SetColumnValue(RMAItemsIdEntityColumn, value); }
    }

    public sealed partial class viewDefectiveItems : viewDefectiveItemsDataRow
    {
        public viewDefectiveItems(DataRowBuilder builder) : base(builder) { }
    }
}
