/*
 * Maps rows of viewUomQtyProductDetail to entities with nine typed columns. The abstract base
 * declares one static EntityColumn descriptor per column, shared by every instance. Each property
 * reads or writes its value by passing that descriptor to GetColumnValue<T> or SetColumnValue. The
 * sealed subclass adds only a constructor taking a DataRowBuilder, and it is the type every
 * descriptor names.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewUomQtyProductDetailDataRow : Entity
    {
        protected viewUomQtyProductDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id descriptor passes the extra true argument; the other eight use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "Id", typeof(long), true);
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "AllowOnTransfer", typeof(bool));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "InvGroupId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "NonReturnable", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewUomQtyProductDetail), "SkuExtended", typeof(string));
        /// <summary>
        /// Each property's generic type argument matches the type given to its descriptor, for
        /// example long for Id and DateTime for ModifyDate. Changing one without the other makes
        /// the read ask for a different type than the column declares.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool AllowOnTransfer { get => GetColumnValue<bool>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        /// <summary>
        /// String is the only reference type among these columns, so Sku and SkuExtended can hold
        /// null, while the bool, long and DateTime properties cannot by their C# types.
        /// </summary>
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewUomQtyProductDetail : viewUomQtyProductDetailDataRow
    {
        public viewUomQtyProductDetail(DataRowBuilder builder) : base(builder) { }
    }
}
