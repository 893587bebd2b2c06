/*
 * Maps a company-scoped tax-code row with only CompanyCode and TaxId as an entity. Both properties
 * read and write through static EntityColumn descriptors with the inherited accessors, and no
 * column carries the trailing true argument used on Id columns elsewhere.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_TaxCodeDataRow : Entity
    {
        protected QB_TaxCodeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_TaxCode), "CompanyCode", typeof(long));
        public static readonly EntityColumn TaxIdEntityColumn = new EntityColumn(typeof(QB_TaxCode), "TaxId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long TaxId { get => GetColumnValue<long>(TaxIdEntityColumn); set => SetColumnValue(TaxIdEntityColumn, value); }
    }

    public sealed partial class QB_TaxCode : QB_TaxCodeDataRow
    {
        public QB_TaxCode(DataRowBuilder builder) : base(builder) { }
    }
}
