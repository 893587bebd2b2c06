/*
 * Exposes the three columns of viewSubCategoryInfo as typed properties: Id, which is built with
 * the extra true flag, CompanyCode and a bool Inactive. The static descriptors live on the
 * abstract base, and the sealed subclass supplies the DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSubCategoryInfoDataRow : Entity
    {
        protected viewSubCategoryInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSubCategoryInfo), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSubCategoryInfo), "CompanyCode", typeof(long));
        /// <summary>
        /// Inactive is a plain bool, so the property has no null state and reads only true or
        /// false.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewSubCategoryInfo), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class viewSubCategoryInfo : viewSubCategoryInfoDataRow
    {
        public viewSubCategoryInfo(DataRowBuilder builder) : base(builder) { }
    }
}
