/*
 * Maps each row of a customer-by-store view to typed properties using the IdeaBlade persistence
 * library. The abstract base declares one static EntityColumn per view column, giving the column's
 * name and its .NET type. Each property reads and writes its value by passing that descriptor to
 * GetColumnValue or SetColumnValue. The sealed subclass is the type every descriptor names. Its
 * constructor hands the DataRowBuilder up through the protected base constructor to Entity, so a
 * row can only be created from a builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerByStoreDataRow : Entity
    {
        /// <summary>
        /// Protected, so the only way to get an instance is through the sealed subclass, which
        /// forwards its builder here unchanged.
        /// </summary>
        protected viewCustomerByStoreDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Each descriptor is created once, when the type is initialised, and is shared by every
        /// row. It names typeof(viewCustomerByStore), the sealed subclass, not this abstract base.
        /// None of the eleven columns in this type is built with the extra true argument that some
        /// other views use.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "InvGroupId", typeof(long));
        /// <summary>
        /// LastSaleDate is declared as a non-nullable DateTime, and its getter asks for DateTime,
        /// so the descriptor type and the property type agree.
        /// </summary>
        public static readonly EntityColumn LastSaleDateEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "LastSaleDate", typeof(DateTime));
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "StoreCredit", typeof(decimal));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "CustomerCode", typeof(long));
        /// <summary>
        /// The six Primary columns are all plain strings. The name in quotes is passed as given, so
        /// renaming a property leaves the column name it reads unchanged.
        /// </summary>
        public static readonly EntityColumn PrimaryAddress1EntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryAddress1", typeof(string));
        public static readonly EntityColumn PrimaryAddress2EntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryAddress2", typeof(string));
        public static readonly EntityColumn PrimaryCityEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryCity", typeof(string));
        public static readonly EntityColumn PrimaryStateEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryState", typeof(string));
        public static readonly EntityColumn PrimaryZipEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryZip", typeof(string));
        public static readonly EntityColumn PrimaryAddressNicknameEntityColumn = new EntityColumn(typeof(viewCustomerByStore), "PrimaryAddressNickname", typeof(string));
        /// <summary>
        /// Each property is a pass-through: the getter calls GetColumnValue with its descriptor and
        /// the setter calls SetColumnValue with the same one, so no value is kept in a field on
        /// this object.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime LastSaleDate { get => GetColumnValue<DateTime>(LastSaleDateEntityColumn); set => SetColumnValue(LastSaleDateEntityColumn, value); }
        public decimal StoreCredit { get => GetColumnValue<decimal>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string PrimaryAddress1 { get => GetColumnValue<string>(PrimaryAddress1EntityColumn); set => SetColumnValue(PrimaryAddress1EntityColumn, value); }
        public string PrimaryAddress2 { get => GetColumnValue<string>(PrimaryAddress2EntityColumn); set => SetColumnValue(PrimaryAddress2EntityColumn, value); }
        public string PrimaryCity { get => GetColumnValue<string>(PrimaryCityEntityColumn); set => SetColumnValue(PrimaryCityEntityColumn, value); }
        public string PrimaryState { get => GetColumnValue<string>(PrimaryStateEntityColumn); set => SetColumnValue(PrimaryStateEntityColumn, value); }
        public string PrimaryZip { get => GetColumnValue<string>(PrimaryZipEntityColumn); set => SetColumnValue(PrimaryZipEntityColumn, value); }
        public string PrimaryAddressNickname { get => GetColumnValue<string>(PrimaryAddressNicknameEntityColumn); set => SetColumnValue(PrimaryAddressNicknameEntityColumn, value); }
    }

    public sealed partial class viewCustomerByStore : viewCustomerByStoreDataRow
    {
        /// <summary>
        /// This sealed class is the type that every descriptor above is registered against; its
        /// public constructor only forwards the builder.
        /// </summary>
        public viewCustomerByStore(DataRowBuilder builder) : base(builder) { }
    }
}
