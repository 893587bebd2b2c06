/*
 * Maps a shipping-method row with Id and CompanyCode, stored in the underlying data row and read
 * through static EntityColumn descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2Cart_ShippingMethodDataRow : Entity
    {
        protected Api2Cart_ShippingMethodDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2Cart_ShippingMethod), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode is a non-nullable long, so its accessor's type argument must stay long to
        /// match this descriptor.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Api2Cart_ShippingMethod), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class Api2Cart_ShippingMethod : Api2Cart_ShippingMethodDataRow
    {
        public Api2Cart_ShippingMethod(DataRowBuilder builder) : base(builder) { }
    }
}
