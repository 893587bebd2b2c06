/*
 * Maps customer rows held per company, each carrying a numeric CustomerId, a separate string
 * CustomerDId and several name and contact strings. As with the other tables, the abstract base
 * declares a static EntityColumn per column and a property that forwards to the inherited
 * GetColumnValue or SetColumnValue. The sealed subclass only supplies the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_CustomerMasterDataRow : Entity
    {
        protected QB_CustomerMasterDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of these columns gets the extra true argument, so this class marks no column the
        /// way the Id columns elsewhere are marked.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "CompanyCode", typeof(long));
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "CompanyName", typeof(string));
        /// <summary>
        /// CustomerDId is typed string while CustomerId is typed long. The two are independent
        /// columns, and neither is derived from the other here.
        /// </summary>
        public static readonly EntityColumn CustomerDIdEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "CustomerDId", typeof(string));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "CustomerId", typeof(long));
        /// <summary>
        /// DisplayName, CompanyName, GivenName and FamilyName are stored separately. No property
        /// here builds a display name from the others, so each one must be set on its own.
        /// </summary>
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "DisplayName", typeof(string));
        public static readonly EntityColumn FamilyNameEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "FamilyName", typeof(string));
        public static readonly EntityColumn GivenNameEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "GivenName", typeof(string));
        /// <summary>
        /// Other is a plain string column with no structure imposed on it in this class.
        /// </summary>
        public static readonly EntityColumn OtherEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "Other", typeof(string));
        public static readonly EntityColumn PrimaryEmailAddrEntityColumn = new EntityColumn(typeof(QB_CustomerMaster), "PrimaryEmailAddr", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public string CustomerDId { get => GetColumnValue<string>(CustomerDIdEntityColumn); set => SetColumnValue(CustomerDIdEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        public string FamilyName { get => GetColumnValue<string>(FamilyNameEntityColumn); set => SetColumnValue(FamilyNameEntityColumn, value); }
        public string GivenName { get => GetColumnValue<string>(GivenNameEntityColumn); set => SetColumnValue(GivenNameEntityColumn, value); }
        public string Other { get => GetColumnValue<string>(OtherEntityColumn); set => SetColumnValue(OtherEntityColumn, value); }
        public string PrimaryEmailAddr { get => GetColumnValue<string>(PrimaryEmailAddrEntityColumn); set => SetColumnValue(PrimaryEmailAddrEntityColumn, value); }
    }

    public sealed partial class QB_CustomerMaster : QB_CustomerMasterDataRow
    {
        public QB_CustomerMaster(DataRowBuilder builder) : base(builder) { }
    }
}
