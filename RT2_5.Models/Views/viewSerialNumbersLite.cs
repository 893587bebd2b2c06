/*
 * Maps a row with an Id, three long ids (CompanyCode, InvGroupId, ProductId) and three bool flags
 * (IsDefective, IsLostItem, IsSold) onto typed properties. Each property goes through a static
 * descriptor shared across instances. The sealed class is the concrete type named by those
 * descriptors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSerialNumbersLiteDataRow : Entity
    {
        protected viewSerialNumbersLiteDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone is given the extra true argument; the other six columns use the three-argument
        /// constructor.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "InvGroupId", typeof(long));
        /// <summary>
        /// IsDefective, IsLostItem and IsSold are three independent non-nullable bool columns;
        /// nothing in this class combines them or keeps them exclusive.
        /// </summary>
        public static readonly EntityColumn IsDefectiveEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "IsDefective", typeof(bool));
        public static readonly EntityColumn IsLostItemEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "IsLostItem", typeof(bool));
        public static readonly EntityColumn IsSoldEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "IsSold", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSerialNumbersLite), "ProductId", typeof(long));
        /// <summary>
        /// Properties follow the same order as the descriptors above, and each one refers to its
        /// own descriptor field by name.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsDefective { get => GetColumnValue<bool>(IsDefectiveEntityColumn); set => SetColumnValue(IsDefectiveEntityColumn, value); }
        public bool IsLostItem { get => GetColumnValue<bool>(IsLostItemEntityColumn); set => SetColumnValue(IsLostItemEntityColumn, value); }
        public bool IsSold { get => GetColumnValue<bool>(IsSoldEntityColumn); set => SetColumnValue(IsSoldEntityColumn, value); }
        /// <summary>
        /// ProductId's descriptor is declared last, after the flags, and this property pairs with
        /// it by field reference.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewSerialNumbersLite : viewSerialNumbersLiteDataRow
    {
        public viewSerialNumbersLite(DataRowBuilder builder) : base(builder) { }
    }
}
