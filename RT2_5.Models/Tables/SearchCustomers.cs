/*
 * Declares an entity with no column descriptors or properties; both classes only forward the
 * DataRowBuilder to the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SearchCustomersDataRow : Entity
    {
        protected SearchCustomersDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class SearchCustomers : SearchCustomersDataRow
    {
        public SearchCustomers(DataRowBuilder builder) : base(builder) { }
    }
}
