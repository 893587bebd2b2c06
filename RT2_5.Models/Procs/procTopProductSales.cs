/*
 * Declares the row types for procTopProductSales: an abstract Entity base and a sealed subclass,
 * both built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopProductSalesDataRow : Entity
    {
        protected procTopProductSalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTopProductSales : procTopProductSalesDataRow
    {
        /// <summary>
        /// This is the public entry point; the builder goes unchanged to the base.
        /// </summary>
        public procTopProductSales(DataRowBuilder builder) : base(builder) { }
    }
}
