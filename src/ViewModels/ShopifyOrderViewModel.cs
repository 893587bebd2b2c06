/*
 * Wraps one Shopify API order in a view model whose properties raise change notifications, and
 * pairs it with a ShopifyOrder record from the RT2_5 models. The constructor copies scalar fields
 * straight across and parses the string price fields into decimals. It also wraps single address
 * objects into lists. Every property setter stores its value and then calls NotifyPropertyChanged
 * with the property name, so the constructor's own assignments notify too. Two flags are computed
 * on read: TransactionCreated from TransactionId, which the constructor leaves at 0, and
 * OrderSavedLocally from the stored record.
 */
using System.Collections.Generic;
using System.Globalization;
using RT2_5.Models;
using RT_Shopify_Integration.API.Models;
using Customer = RT_Shopify_Integration.API.Models.Customer;

namespace EntityServices.ViewModels
{
    public class ShopifyOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields for the properties below. Every one except _rt_ShopifyOrder is written
        /// only through its property setter, so each change goes out as a notification.
        /// </summary>
        private long _shopifyOrderId;
        private string _adminGraphqlApiId;
        private List<ShopifyBillingAddressViewModel> _billingAddress;
        private string _cancelReason;
        private string _closedAt;
        private string _confirmationNumber;
        private bool _confirmed;
        private string _contactEmail;
        private string _createdAt;
        private string _updatedAt;
        private string _currency;
        private decimal _currentSubtotalPrice;
        private decimal _currentTotalDiscounts;
        private decimal _currentTotalPrice;
        private decimal _currentTotalTax;
        private List<Customer> _customer;
        private List<DefaultAddress> _defaultAddress;
        private string _email;
        private bool _estimatedTaxes;
        private string _financialStatus;
        private List<FulfillmentDetails> _fulfillments;
        private string _fulfillmentStatus;
        private List<LineItemDetails> _lineItemDetails;
        /// <summary>
        /// Nullable; copied unchanged from order.LocationId, including null.
        /// </summary>
        private long? _shopifyLocationId;
        private string _name;
        private string _note;
        private int _number;
        private int _orderNumber;
        private string _phone;
        private string _processedAt;
        private List<ShippingAddress> _shippingAddress;
        private decimal _subtotalPrice;
        private string _tags;
        private bool _taxesIncluded;
        private bool _taxExempt;
        private string _token;
        /// <summary>
        /// The paired RT2_5 record. It has no property and is read only by OrderSavedLocally.
        /// </summary>
        private ShopifyOrder _rt_ShopifyOrder;
        /// <summary>
        /// The constructor never assigns this, so it stays 0 and TransactionCreated stays false
        /// until TransactionId is set from outside.
        /// </summary>
        private long _transactionId;

        /// <summary>
        /// order must be non-null, since its members are read from the first line on. shopifyOrder
        /// may be null, which only makes OrderSavedLocally false. Because the assignments go
        /// through the setters, each one raises a notification during construction.
        /// </summary>
        public ShopifyOrderViewModel(Order order, ShopifyOrder shopifyOrder)
        {
            ShopifyOrderId = order.Id;
            AdminGraphqlApiId = order.AdminGraphqlApiId;
            // BillingAddress is always a one-element list, and its view model is built from the
            // whole order rather than from a single address object.
            BillingAddress = new List<ShopifyBillingAddressViewModel>
            {
                new ShopifyBillingAddressViewModel(order)
            };
            CancelReason = order.CancelReason;
            // Timestamps are kept as the strings the order carries; no date parsing happens here.
            ClosedAt = order.ClosedAt;
            ConfirmationNumber = order.ConfirmationNumber;
            Confirmed = order.Confirmed;
            ContactEmail = order.ContactEmail;
            CreatedAt = order.CreatedAt;
            UpdatedAt = order.UpdatedAt;
            Currency = order.Currency;

            // decimal.TryParse here uses the invariant culture's number format.
            if (decimal.TryParse(order.SubtotalPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result ))
            {
                CurrentSubtotalPrice = result;
            }

            // This and the other price fields follow the same pattern. With NumberStyles.Number, a
            // value such as "1,234.50" parses to 1234.50. On a null or unparsable string the
            // property is simply not assigned, so it keeps 0 and raises no notification.
            if (decimal.TryParse(order.TotalDiscounts, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result2))
            {
                CurrentTotalDiscounts = result2;
            }

            if (decimal.TryParse(order.TotalPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result3))
            {
                CurrentTotalPrice = result3;
            }

            if (decimal.TryParse(order.TotalTax, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result4))
            {
                CurrentTotalTax = result4;
            }

            // Customer always holds one newly constructed Customer; no data is taken from order
            // for it.
            Customer = new List<Customer>
            {
                new Customer()
            };

            // DefaultAddress is wrapped only when present, so it stays null, not an empty list,
            // for an order without one.
            if (order.DefaultAddress is not null)
            {
                DefaultAddress = new List<DefaultAddress>
                {
                    order.DefaultAddress
                };
            }

            Email = order.Email;
            EstimatedTaxes = order.EstimatedTaxes;
            FinancialStatus = order.FinancialStatus;
            Fulfillments = order.Fulfillments;
            FulfillmentStatus = order.FulfillmentStatus;
            // Copies the line items into a new list, so adding or removing items here leaves
            // order.LineItems untouched. A null LineItems makes the List constructor throw
            // ArgumentNullException.
            LineItemDetails = new List<LineItemDetails>(order.LineItems);
            ShopifyLocationId = order.LocationId;
            Name = order.Name;
            Note = order.Note;
            Number = order.Number;
            OrderNumber = order.OrderNumber;
            Phone = order.Phone;
            ProcessedAt = order.ProcessedAt;
            // Wrapped with no null check, so this is always a one-element list, holding null when
            // order.ShippingAddress is null.
            ShippingAddress = new List<ShippingAddress>
            {
                order.ShippingAddress
            };

            // SubtotalPrice is parsed from the same order.SubtotalPrice string as
            // CurrentSubtotalPrice above. The two end up equal, and both are 0 if parsing fails.
            if (decimal.TryParse(order.SubtotalPrice, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal result5))
            {
                SubtotalPrice = result5;
            }

            Tags = order.Tags;
            TaxesIncluded = order.TaxesIncluded;
            TaxExempt = order.TaxExempt;
            Token = order.Token;

            // Stored directly in the field, so no notification is raised for it; OrderSavedLocally
            // reads it on demand.
            _rt_ShopifyOrder = shopifyOrder;
        }

        /// <summary>
        /// All properties here share this shape: the setter stores the value and calls
        /// NotifyPropertyChanged with the property name, even when the new value equals the old
        /// one.
        /// </summary>
        public long ShopifyOrderId
        {
            get => _shopifyOrderId;
            set
            {
                _shopifyOrderId = value;
                NotifyPropertyChanged("ShopifyOrderId");
            }
        }

        public string AdminGraphqlApiId
        {
            get => _adminGraphqlApiId;
            set
            {
                _adminGraphqlApiId = value;
                NotifyPropertyChanged("AdminGraphqlApiId");
            }
        }

        /// <summary>
        /// BillingAddress holds view models, unlike DefaultAddress and ShippingAddress, which hold
        /// the API model objects themselves.
        /// </summary>
        public List<ShopifyBillingAddressViewModel> BillingAddress
        {
            get => _billingAddress;
            set
            {
                _billingAddress = value;
                NotifyPropertyChanged("BillingAddress");
            }
        }

        public string CancelReason
        {
            get => _cancelReason;
            set
            {
                _cancelReason = value;
                NotifyPropertyChanged("CancelReason");
            }
        }

        public string ClosedAt
        {
            get => _closedAt;
            set
            {
                _closedAt = value;
                NotifyPropertyChanged("ClosedAt");
            }
        }

        public string ConfirmationNumber
        {
            get => _confirmationNumber;
            set
            {
                _confirmationNumber = value;
                NotifyPropertyChanged("ConfirmationNumber");
            }
        }

        public bool Confirmed
        {
            get => _confirmed;
            set
            {
                _confirmed = value;
                NotifyPropertyChanged("Confirmed");
            }
        }

        public string ContactEmail
        {
            get => _contactEmail;
            set
            {
                _contactEmail = value;
                NotifyPropertyChanged("ContactEmail");
            }
        }

        public string CreatedAt
        {
            get => _createdAt;
            set
            {
                _createdAt = value;
                NotifyPropertyChanged("CreatedAt");
            }
        }

        public string UpdatedAt
        {
            get => _updatedAt;
            set
            {
                _updatedAt = value;
                NotifyPropertyChanged("UpdatedAt");
            }
        }

        public string Currency
        {
            get => _currency;
            set
            {
                _currency = value;
                NotifyPropertyChanged("Currency");
            }
        }

        /// <summary>
        /// The Current* totals and SubtotalPrice hold 0 whenever the source string did not parse,
        /// which cannot be told apart from a genuine zero amount.
        /// </summary>
        public decimal CurrentSubtotalPrice
        {
            get => _currentSubtotalPrice;
            set
            {
                _currentSubtotalPrice = value;
                NotifyPropertyChanged("CurrentSubtotalPrice");
            }
        }

        public decimal CurrentTotalDiscounts
        {
            get => _currentTotalDiscounts;
            set
            {
                _currentTotalDiscounts = value;
                NotifyPropertyChanged("CurrentTotalDiscounts");
            }
        }

        public decimal CurrentTotalPrice
        {
            get => _currentTotalPrice;
            set
            {
                _currentTotalPrice = value;
                NotifyPropertyChanged("CurrentTotalPrice");
            }
        }

        public decimal CurrentTotalTax
        {
            get => _currentTotalTax;
            set
            {
                _currentTotalTax = value;
                NotifyPropertyChanged("CurrentTotalTax");
            }
        }

        public List<Customer> Customer
        {
            get => _customer;
            set
            {
                _customer = value;
                NotifyPropertyChanged("Customer");
            }
        }

        public List<DefaultAddress> DefaultAddress
        {
            get => _defaultAddress;
            set
            {
                _defaultAddress = value;
                NotifyPropertyChanged("DefaultAddress");
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                NotifyPropertyChanged("Email");
            }
        }

        public bool EstimatedTaxes
        {
            get => _estimatedTaxes;
            set
            {
                _estimatedTaxes = value;
                NotifyPropertyChanged("EstimatedTaxes");
            }
        }

        public string FinancialStatus
        {
            get => _financialStatus;
            set
            {
                _financialStatus = value;
                NotifyPropertyChanged("FinancialStatus");
            }
        }

        public List<FulfillmentDetails> Fulfillments
        {
            get => _fulfillments;
            set
            {
                _fulfillments = value;
                NotifyPropertyChanged("Fulfillments");
            }
        }

        public string FulfillmentStatus
        {
            get => _fulfillmentStatus;
            set
            {
                _fulfillmentStatus = value;
                NotifyPropertyChanged("FulfillmentStatus");
            }
        }

        /// <summary>
        /// Replacing the list notifies, but adding to or removing from it does not, because List
        /// raises no change events.
        /// </summary>
        public List<LineItemDetails> LineItemDetails
        {
            get => _lineItemDetails;
            set
            {
                _lineItemDetails = value;
                NotifyPropertyChanged("LineItemDetails");
            }
        }

        public long? ShopifyLocationId
        {
            get => _shopifyLocationId;
            set
            {
                _shopifyLocationId = value;
                NotifyPropertyChanged("ShopifyLocationId");
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string Note
        {
            get => _note;
            set
            {
                _note = value;
                NotifyPropertyChanged("Note");
            }
        }

        public int Number
        {
            get => _number;
            set
            {
                _number = value;
                NotifyPropertyChanged("Number");
            }
        }

        public int OrderNumber
        {
            get => _orderNumber;
            set
            {
                _orderNumber = value;
                NotifyPropertyChanged("OrderNumber");
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                _phone = value;
                NotifyPropertyChanged("Phone");
            }
        }

        public string ProcessedAt
        {
            get => _processedAt;
            set
            {
                _processedAt = value;
                NotifyPropertyChanged("ProcessedAt");
            }
        }

        public List<ShippingAddress> ShippingAddress
        {
            get => _shippingAddress;
            set
            {
                _shippingAddress = value;
                NotifyPropertyChanged("ShippingAddress");
            }
        }

        public decimal SubtotalPrice
        {
            get => _subtotalPrice;
            set
            {
                _subtotalPrice = value;
                NotifyPropertyChanged("SubtotalPrice");
            }
        }

        public string Tags
        {
            get => _tags;
            set
            {
                _tags = value;
                NotifyPropertyChanged("Tags");
            }
        }

        public bool TaxesIncluded
        {
            get => _taxesIncluded;
            set
            {
                _taxesIncluded = value;
                NotifyPropertyChanged("TaxesIncluded");
            }
        }

        public bool TaxExempt
        {
            get => _taxExempt;
            set
            {
                _taxExempt = value;
                NotifyPropertyChanged("TaxExempt");
            }
        }

        public string Token
        {
            get => _token;
            set
            {
                _token = value;
                NotifyPropertyChanged("Token");
            }
        }

        /// <summary>
        /// Not set by the constructor. Assigning any positive value flips TransactionCreated, which
        /// is computed on read and so has no notification of its own.
        /// </summary>
        public long TransactionId
        {
            get => _transactionId;
            set
            {
                _transactionId = value;
                NotifyPropertyChanged("TransactionId");
            }
        }

        /// <summary>
        /// Example: TransactionId 0 or -5 gives false, and 1001 gives true.
        /// </summary>
        public bool TransactionCreated => TransactionId > 0;

        /// <summary>
        /// True only when a record was passed in and its IsNullEntity flag is false. A null
        /// shopifyOrder short-circuits before IsNullEntity is read.
        /// </summary>
        public bool OrderSavedLocally => _rt_ShopifyOrder is not null && !_rt_ShopifyOrder.IsNullEntity;

    }
}
