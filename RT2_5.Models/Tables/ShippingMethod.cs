/*
 * Gives one ShippingMethod record typed access to its id, company code, two flags and a name. Each
 * is defined as a static EntityColumn and reached by a property through GetColumnValue and
 * SetColumnValue. The sealed ShippingMethod adds only a constructor that forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShippingMethodDataRow : Entity
    {
        protected ShippingMethodDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ShippingMethod), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ShippingMethod), "CompanyCode", typeof(long));
        /// <summary>
        /// IsEnabled and IsTaxable are bool columns read as non-nullable bool, so callers get a
        /// plain true or false rather than a nullable value.
        /// </summary>
        public static readonly EntityColumn IsEnabledEntityColumn = new EntityColumn(typeof(ShippingMethod), "IsEnabled", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(ShippingMethod), "IsTaxable", typeof(bool));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ShippingMethod), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsEnabled { get => GetColumnValue<bool>(IsEnabledEntityColumn); set => SetColumnValue(IsEnabledEntityColumn, value); }
        public bool IsTaxable { get => GetColumnValue<bool>(IsTaxableEntityColumn); set => SetColumnValue(IsTaxableEntityColumn, value); }
        /// <summary>
        /// Name is the only reference-typed column here, so it is the one property whose type
        /// admits null.
        /// </summary>
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class ShippingMethod : ShippingMethodDataRow
    {
        public ShippingMethod(DataRowBuilder builder) : base(builder) { }
    }
}
