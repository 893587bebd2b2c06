/*
 * Maps a row of the web customer table: the customer's web id, email and names, keyed by a long Id
 * and tied to a provider and a credential record by long columns. Properties read and write
 * through static EntityColumn descriptors. A2Cv1_1_Order.A2Cv1_1_Customer looks a customer up by
 * matching this Id against the order's A2CCustomerId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_CustomerDataRow : Entity
    {
        protected A2Cv1_1_CustomerDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the column that the order's A2Cv1_1_Customer lookup compares against, so renaming
        /// it or changing its type breaks that query.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "Api2CartCredId", typeof(long));
        /// <summary>
        /// The web-side customer id is a string, while this row's own Id is a long, and the two are
        /// separate keys.
        /// </summary>
        public static readonly EntityColumn WebCustomerIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "WebCustomerId", typeof(string));
        public static readonly EntityColumn WebCustomerEmailEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "WebCustomerEmail", typeof(string));
        /// <summary>
        /// First and last names are separate string columns with no combined form here.
        /// </summary>
        public static readonly EntityColumn WebCustomerFirstNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "WebCustomerFirstName", typeof(string));
        public static readonly EntityColumn WebCustomerLastNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Customer), "WebCustomerLastName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public string WebCustomerId { get => GetColumnValue<string>(WebCustomerIdEntityColumn); set => SetColumnValue(WebCustomerIdEntityColumn, value); }
        public string WebCustomerEmail { get => GetColumnValue<string>(WebCustomerEmailEntityColumn); set => SetColumnValue(WebCustomerEmailEntityColumn, value); }
        public string WebCustomerFirstName { get => GetColumnValue<string>(WebCustomerFirstNameEntityColumn); set => SetColumnValue(WebCustomerFirstNameEntityColumn, value); }
        public string WebCustomerLastName { get => GetColumnValue<string>(WebCustomerLastNameEntityColumn); set => SetColumnValue(WebCustomerLastNameEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Customer : A2Cv1_1_CustomerDataRow
    {
        public A2Cv1_1_Customer(DataRowBuilder builder) : base(builder) { }
    }
}
