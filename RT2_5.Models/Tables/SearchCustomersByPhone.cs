/*
 * Same shape as SearchCustomers: an entity type with no columns declared here, whose two classes
 * only pass the DataRowBuilder down to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SearchCustomersByPhoneDataRow : Entity
    {
        protected SearchCustomersByPhoneDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class SearchCustomersByPhone : SearchCustomersByPhoneDataRow
    {
        public SearchCustomersByPhone(DataRowBuilder builder) : base(builder) { }
    }
}
