/*
 * Represents one web-store customer as a bindable view model filled from one of three sources: a
 * customer object in an order's JSON, a stored customer record, or a row of an order-details view.
 * Each property setter raises NotifyPropertyChanged with that property's own name.
 */
using System;
using RT2_5.Models;
using ViewModels = EntityServices.ViewModels;

namespace EntityServices.Api2Cart_v1_1.Models
{
    public class a2cCustomerViewModel : ViewModels.BaseViewModel
    {
        public a2cCustomerViewModel() 
        { }

        /// <summary>
        /// Built from order JSON, which supplies only the web-side fields. The numeric ids are set
        /// to 0, and a null customer or a null field becomes an empty string, so the string
        /// properties are never null after this constructor.
        /// </summary>
        public a2cCustomerViewModel(RT2_5.Models.Api2Cart_v1_1.Json.OrderCustomer customer)
        {
            Id = 0;
            WebStoreProviderId = 0;
            Api2CartCredId = 0;
            WebCustomerId = customer?.id ?? String.Empty;
            WebCustomerEmail = customer?.email ?? String.Empty;
            WebCustomerFirstName = customer?.first_name ?? String.Empty;
            WebCustomerLastName = customer?.last_name ?? String.Empty;
        }
        /// <summary>
        /// Copies the stored record field by field; unlike the JSON constructor, null strings stay
        /// null here.
        /// </summary>
        public a2cCustomerViewModel(A2Cv1_1_Customer customer)
        {
            Id = customer.Id;
            WebStoreProviderId = customer.WebStoreProviderId;
            Api2CartCredId = customer.Api2CartCredId;
            WebCustomerId = customer.WebCustomerId;
            WebCustomerEmail = customer.WebCustomerEmail;
            WebCustomerFirstName = customer.WebCustomerFirstName;
            WebCustomerLastName = customer.WebCustomerLastName;
        }
        /// <summary>
        /// A null A2CCustomerId in the view row becomes Id 0, the same value the JSON constructor
        /// uses; the other fields are copied as they are.
        /// </summary>
        public a2cCustomerViewModel(viewA2Cv1_1_OrderDetails customer)
        {
            Id = customer.A2CCustomerId ?? 0;
            WebStoreProviderId = customer.WebStoreProviderId;
            Api2CartCredId = customer.Api2CartCredId;
            WebCustomerId = customer.WebCustomerId;
            WebCustomerEmail = customer.WebCustomerEmail;
            WebCustomerFirstName = customer.WebCustomerFirstName;
            WebCustomerLastName = customer.WebCustomerLastName;
        }

        private Int64 _id;
        public Int64 Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        private Int64 _webStoreProviderId;
        public Int64 WebStoreProviderId
        {
            get => _webStoreProviderId;
            set
            {
                _webStoreProviderId = value;
                NotifyPropertyChanged("WebStoreProviderId");
            }
        }

        private Int64 _api2CartCredId;
        public Int64 Api2CartCredId
        {
            get => _api2CartCredId;
            set
            {
                _api2CartCredId = value;
                NotifyPropertyChanged("Api2CartCredId");
            }
        }

        private String _webCustomerId;
        public String WebCustomerId
        {
            get => _webCustomerId;
            set
            {
                _webCustomerId = value;
                NotifyPropertyChanged("WebCustomerId");
            }
        }

        private String _webCustomerEmail;
        public String WebCustomerEmail
        {
            get => _webCustomerEmail;
            set
            {
                _webCustomerEmail = value;
                NotifyPropertyChanged("WebCustomerEmail");
            }
        }

        private String _webCustomerFirstName;
        public String WebCustomerFirstName
        {
            get => _webCustomerFirstName;
            set
            {
                _webCustomerFirstName = value;
                NotifyPropertyChanged("WebCustomerFirstName");
            }
        }

        private String _webCustomerLastName;
        public String WebCustomerLastName
        {
            get => _webCustomerLastName;
            set
            {
                _webCustomerLastName = value;
                NotifyPropertyChanged("WebCustomerLastName");
            }
        }
    }
}
