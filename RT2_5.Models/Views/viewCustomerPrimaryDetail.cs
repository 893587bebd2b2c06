/*
 * Maps a customer primary-detail view row to three typed properties: the first address line, the
 * customer code and a store credit amount. Each property goes through its static EntityColumn
 * descriptor, and rows are made only from a DataRowBuilder passed up to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerPrimaryDetailDataRow : Entity
    {
        protected viewCustomerPrimaryDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "Address1", typeof(string));
        /// <summary>
        /// CustomerCode is the only one of the three columns built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "CustomerCode", typeof(long), true);
        /// <summary>
        /// StoreCredit is a non-nullable decimal, so the property always returns a number.
        /// </summary>
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(viewCustomerPrimaryDetail), "StoreCredit", typeof(decimal));
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public decimal StoreCredit { get => GetColumnValue<decimal>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
    }

    public sealed partial class viewCustomerPrimaryDetail : viewCustomerPrimaryDetailDataRow
    {
        public viewCustomerPrimaryDetail(DataRowBuilder builder) : base(builder) { }
    }
}
