/*
 * Gives typed access to the fifteen columns of one view through IdeaBlade Persistence entities.
 * Each column is described once by a static EntityColumn, and each property reads or writes its
 * value by handing that descriptor to GetColumnValue or SetColumnValue. The abstract base holds
 * every descriptor and property, and the sealed subclass provides the public constructor that the
 * abstract base cannot offer. Every descriptor names the sealed type as its owner, not the base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewA2Cv1_1_TransactionDetailsDataRow : Entity
    {
        /// <summary>
        /// Protected because the base is abstract. It only passes the builder on to Entity, so the
        /// row data comes from that builder and nothing else is initialised here.
        /// </summary>
        protected viewA2Cv1_1_TransactionDetailsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// A descriptor pairs a column name string with a CLR type. The property name is never
        /// passed in, so renaming a property keeps its mapping, while editing the string points it
        /// at a different column.
        /// </summary>
        public static readonly EntityColumn A2CCustomerIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "A2CCustomerId", typeof(long));
        public static readonly EntityColumn A2COrderIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "A2COrderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "Api2CartCredId", typeof(long));
        /// <summary>
        /// Id is the only column here created with the extra true argument; the other fourteen
        /// descriptors use the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "WebStoreProviderId", typeof(long));
        /// <summary>
        /// WebId is typed string while the other identifiers above are long, so its property
        /// returns text rather than a number.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "WebId", typeof(string));
        public static readonly EntityColumn ShippingFirstNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingFirstName", typeof(string));
        public static readonly EntityColumn ShippingLastNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingLastName", typeof(string));
        public static readonly EntityColumn ShippingAddress1EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingAddress1", typeof(string));
        public static readonly EntityColumn ShippingAddress2EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingAddress2", typeof(string));
        public static readonly EntityColumn ShippingCityEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingCity", typeof(string));
        public static readonly EntityColumn ShippingStateEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingState", typeof(string));
        public static readonly EntityColumn ShippingZipEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "ShippingZip", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "CustomerPhone", typeof(string));
        public static readonly EntityColumn IsPickupInStoreEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_TransactionDetails), "IsPickupInStore", typeof(bool));
        /// <summary>
        /// Each getter's generic argument matches the type given to its descriptor, long in this
        /// case. If a column's type changes, both the descriptor and the property must be edited
        /// together.
        /// </summary>
        public long A2CCustomerId { get => GetColumnValue<long>(A2CCustomerIdEntityColumn); set => SetColumnValue(A2CCustomerIdEntityColumn, value); }
        public long A2COrderId { get => GetColumnValue<long>(A2COrderIdEntityColumn); set => SetColumnValue(A2COrderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        /// <summary>
        /// The string properties are reference types and so can carry null, which the long and bool
        /// properties cannot.
        /// </summary>
        public string WebId { get => GetColumnValue<string>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string ShippingFirstName { get => GetColumnValue<string>(ShippingFirstNameEntityColumn); set => SetColumnValue(ShippingFirstNameEntityColumn, value); }
        public string ShippingLastName { get => GetColumnValue<string>(ShippingLastNameEntityColumn); set => SetColumnValue(ShippingLastNameEntityColumn, value); }
        public string ShippingAddress1 { get => GetColumnValue<string>(ShippingAddress1EntityColumn); set => SetColumnValue(ShippingAddress1EntityColumn, value); }
        public string ShippingAddress2 { get => GetColumnValue<string>(ShippingAddress2EntityColumn); set => SetColumnValue(ShippingAddress2EntityColumn, value); }
        public string ShippingCity { get => GetColumnValue<string>(ShippingCityEntityColumn); set => SetColumnValue(ShippingCityEntityColumn, value); }
        public string ShippingState { get => GetColumnValue<string>(ShippingStateEntityColumn); set => SetColumnValue(ShippingStateEntityColumn, value); }
        public string ShippingZip { get => GetColumnValue<string>(ShippingZipEntityColumn); set => SetColumnValue(ShippingZipEntityColumn, value); }
        public string CustomerPhone { get => GetColumnValue<string>(CustomerPhoneEntityColumn); set => SetColumnValue(CustomerPhoneEntityColumn, value); }
        /// <summary>
        /// IsPickupInStore is the only boolean column in this view.
        /// </summary>
        public bool IsPickupInStore { get => GetColumnValue<bool>(IsPickupInStoreEntityColumn); set => SetColumnValue(IsPickupInStoreEntityColumn, value); }
    }

    public sealed partial class viewA2Cv1_1_TransactionDetails : viewA2Cv1_1_TransactionDetailsDataRow
    {
        /// <summary>
        /// Adds nothing beyond forwarding the builder to the abstract base. Being public on a
        /// sealed class, it makes this view type constructible, which the abstract base is not.
        /// </summary>
        public viewA2Cv1_1_TransactionDetails(DataRowBuilder builder) : base(builder) { }
    }
}
