/*
 * Maps a customer company row, including its account balances, and links the company to its
 * addresses and its customers. The DataRow class pairs a static EntityColumn descriptor with a
 * typed property for each column. The sealed class adds two navigation properties. Each builds an
 * RdbQuery on the other table's CustomerCompanyId column, equal to this company's Id, and returns
 * the resulting EntityList from the PersistenceManager; both run again on every read. CompanyCode
 * is stored here as well, but neither link uses it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerCompanyDataRow : Entity
    {
        protected CustomerCompanyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerCompany), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(CustomerCompany), "CompanyName", typeof(string));
        public static readonly EntityColumn CompanyPhoneEntityColumn = new EntityColumn(typeof(CustomerCompany), "CompanyPhone", typeof(string));
        public static readonly EntityColumn CompanyEmailEntityColumn = new EntityColumn(typeof(CustomerCompany), "CompanyEmail", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CustomerCompany), "CompanyCode", typeof(long));
        public static readonly EntityColumn CompanyWebSiteEntityColumn = new EntityColumn(typeof(CustomerCompany), "CompanyWebSite", typeof(string));
        public static readonly EntityColumn IsVoucherProviderEntityColumn = new EntityColumn(typeof(CustomerCompany), "IsVoucherProvider", typeof(bool));
        public static readonly EntityColumn AllowAREntityColumn = new EntityColumn(typeof(CustomerCompany), "AllowAR", typeof(bool));
        /// <summary>
        /// Money columns use decimal, so an amount such as 19.99 keeps its exact cents without
        /// binary floating-point rounding.
        /// </summary>
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(CustomerCompany), "StoreCredit", typeof(decimal));
        public static readonly EntityColumn ARBalanceEntityColumn = new EntityColumn(typeof(CustomerCompany), "ARBalance", typeof(decimal));
        public static readonly EntityColumn BillToNameEntityColumn = new EntityColumn(typeof(CustomerCompany), "BillToName", typeof(string));
        /// <summary>
        /// Both navigation properties below filter on Id, so changing it on a loaded company
        /// redirects both lists.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public string CompanyPhone { get => GetColumnValue<string>(CompanyPhoneEntityColumn); set => SetColumnValue(CompanyPhoneEntityColumn, value); }
        public string CompanyEmail { get => GetColumnValue<string>(CompanyEmailEntityColumn); set => SetColumnValue(CompanyEmailEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyWebSite { get => GetColumnValue<string>(CompanyWebSiteEntityColumn); set => SetColumnValue(CompanyWebSiteEntityColumn, value); }
        public bool IsVoucherProvider { get => GetColumnValue<bool>(IsVoucherProviderEntityColumn); set => SetColumnValue(IsVoucherProviderEntityColumn, value); }
        public bool AllowAR { get => GetColumnValue<bool>(AllowAREntityColumn); set => SetColumnValue(AllowAREntityColumn, value); }
        public decimal StoreCredit { get => GetColumnValue<decimal>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
        /// <summary>
        /// Typed as plain decimal, not nullable, unlike CustomerPriceBook.PercentOffCatalog.
        /// </summary>
        public decimal ARBalance { get => GetColumnValue<decimal>(ARBalanceEntityColumn); set => SetColumnValue(ARBalanceEntityColumn, value); }
        public string BillToName { get => GetColumnValue<string>(BillToNameEntityColumn); set => SetColumnValue(BillToNameEntityColumn, value); }
    }

    public sealed partial class CustomerCompany : CustomerCompanyDataRow
    {
        public CustomerCompany(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// Returns the addresses whose CustomerCompanyId equals this company's Id. A customer's own
        /// addresses live in a separate table that is linked by CustomerCode instead.
        /// </summary>
        public EntityList<CustomerCompanyAddress> CustomerCompanyAddresses =>
            PersistenceManager.GetEntities<CustomerCompanyAddress>(new RdbQuery(typeof(CustomerCompanyAddress), CustomerCompanyAddressDataRow.CustomerCompanyIdEntityColumn, EntityQueryOp.EQ, Id));

        /// <summary>The customers who belong to the company.</summary>
        public EntityList<Customer> Customers =>
            PersistenceManager.GetEntities<Customer>(new RdbQuery(typeof(Customer), CustomerDataRow.CustomerCompanyIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
