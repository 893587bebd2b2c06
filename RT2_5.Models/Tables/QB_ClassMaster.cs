/*
 * Maps class rows that pair a ClassId with a CompanyCode through static column descriptors and
 * inherited accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_ClassMasterDataRow : Entity
    {
        protected QB_ClassMasterDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ClassId is declared without the extra true argument that the Id columns of other tables
        /// carry, and no column here has it.
        /// </summary>
        public static readonly EntityColumn ClassIdEntityColumn = new EntityColumn(typeof(QB_ClassMaster), "ClassId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_ClassMaster), "CompanyCode", typeof(long));
        public long ClassId { get => GetColumnValue<long>(ClassIdEntityColumn); set => SetColumnValue(ClassIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class QB_ClassMaster : QB_ClassMasterDataRow
    {
        public QB_ClassMaster(DataRowBuilder builder) : base(builder) { }
    }
}
