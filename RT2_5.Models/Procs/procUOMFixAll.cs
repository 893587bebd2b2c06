/*
 * Declares the row types for procUOMFixAll: an abstract Entity base and a sealed subclass, both
 * built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procUOMFixAllDataRow : Entity
    {
        protected procUOMFixAllDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procUOMFixAll : procUOMFixAllDataRow
    {
        /// <summary>
        /// This is a public constructor that forwards the builder unchanged.
        /// </summary>
        public procUOMFixAll(DataRowBuilder builder) : base(builder) { }
    }
}
