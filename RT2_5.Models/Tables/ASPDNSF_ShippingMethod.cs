/*
 * Maps a shipping-method row with just Id and CompanyCode, each read and written through a static
 * EntityColumn descriptor bound to the sealed ASPDNSF_ShippingMethod type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_ShippingMethodDataRow : Entity
    {
        protected ASPDNSF_ShippingMethodDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors pass typeof(ASPDNSF_ShippingMethod), the sealed subclass, not this
        /// abstract class, so renaming either class means updating these calls.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_ShippingMethod), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ASPDNSF_ShippingMethod), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_ShippingMethod : ASPDNSF_ShippingMethodDataRow
    {
        public ASPDNSF_ShippingMethod(DataRowBuilder builder) : base(builder) { }
    }
}
