/*
 * Maps one tax rate row onto typed properties: its Id, a state, a zip code, the rate, and a flag
 * for showing it in tax selection. Unlike most tables in this folder it carries no CompanyCode
 * column, and TaxRate adds only the constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TaxRateDataRow : Entity
    {
        protected TaxRateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TaxRate), "Id", typeof(long), true);
        public static readonly EntityColumn ShowInTaxSelectionEntityColumn = new EntityColumn(typeof(TaxRate), "ShowInTaxSelection", typeof(bool));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(TaxRate), "State", typeof(string));
        /// <summary>
        /// ZipCode is text, so a code such as 02134 keeps its leading zero and no numeric check
        /// applies.
        /// </summary>
        public static readonly EntityColumn ZipCodeEntityColumn = new EntityColumn(typeof(TaxRate), "ZipCode", typeof(string));
        /// <summary>
        /// Rate is a decimal, so a value such as 0.0825 round-trips exactly, with no binary
        /// floating-point error.
        /// </summary>
        public static readonly EntityColumn RateEntityColumn = new EntityColumn(typeof(TaxRate), "Rate", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool ShowInTaxSelection { get => GetColumnValue<bool>(ShowInTaxSelectionEntityColumn); set => SetColumnValue(ShowInTaxSelectionEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public string ZipCode { get => GetColumnValue<string>(ZipCodeEntityColumn); set => SetColumnValue(ZipCodeEntityColumn, value); }
        public decimal Rate { get => GetColumnValue<decimal>(RateEntityColumn); set => SetColumnValue(RateEntityColumn, value); }
    }

    public sealed partial class TaxRate : TaxRateDataRow
    {
        public TaxRate(DataRowBuilder builder) : base(builder) { }
    }
}
