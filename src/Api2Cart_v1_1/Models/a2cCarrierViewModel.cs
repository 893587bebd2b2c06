/*
 * Wraps a carrier for binding, built either from a stored A2Cv1_1_Carrier entity or from a
 * Carrier_Info read from the service. The entity constructor copies keys and fields and keeps the
 * entity in Entity. The Carrier_Info constructor sets the keys to zero and leaves Entity null.
 * UpdateEntity then copies CarrierId, CarrierName and Active back onto Entity, so it needs an
 * instance that has an entity.
 */
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1.Models
{
    public class a2cCarrierViewModel : ViewModels.BaseViewModel
    {

        //---------------------------------------------------------------//
        #region Constructors

        public a2cCarrierViewModel() { }

        /// <summary>
        /// item must not be null. Its Id fills both Id and WebStoreProviderId, and WebCarrierId and
        /// WebCarrierName become CarrierId and CarrierName.
        /// </summary>
        public a2cCarrierViewModel(A2Cv1_1_Carrier item)
        {
            Entity = item;
            Id = item.Id;
            WebStoreProviderId = item.Id;
            Api2CartCredId = item.Api2CartCredId;
            CarrierId = item.WebCarrierId;
            CarrierName = item.WebCarrierName;
            Active = item.Active;
        }

        public a2cCarrierViewModel(Carrier_Info item)
        {
            // Zero keys mean this carrier has no stored record. Entity stays null here, so
            // UpdateEntity throws a NullReferenceException on this instance until Entity is
            // assigned.
            Id = 0L;
            WebStoreProviderId = 0L;
            Api2CartCredId = 0;
            // The service's id and name map onto CarrierId and CarrierName, the same properties
            // the entity constructor fills, so both kinds of instance bind alike.
            CarrierId = item.id;
            CarrierName = item.name;
            Active = item.active;
        }

        #endregion
        //---------------------------------------------------------------//
        #region Private Fields

        private long _id;
        private long _webStoreProviderId;
        private long _api2cartCredId;
        private string _carrierId;
        private string _carrierName;
        private bool _active;

        private A2Cv1_1_Carrier _entity;

        #endregion
        //---------------------------------------------------------------//
        #region Public Properties

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged("Id"); } }
        public long WebStoreProviderId { get => _webStoreProviderId; set { _webStoreProviderId = value; NotifyPropertyChanged("WebStoreProviderId"); } }
        public long Api2CartCredId { get => _api2cartCredId; set { _api2cartCredId = value; NotifyPropertyChanged("Api2CartCredId"); } }
        public string CarrierId { get => _carrierId; set { _carrierId = value; NotifyPropertyChanged("CarrierId"); } }
        public string CarrierName { get => _carrierName; set { _carrierName = value; NotifyPropertyChanged("CarrierName"); } }
        public bool Active { get => _active; set { _active = value; NotifyPropertyChanged("Active"); } }

        public A2Cv1_1_Carrier Entity { get => _entity; set { _entity = value; NotifyPropertyChanged("Entity"); } }

        #endregion
        //---------------------------------------------------------------//
        #region Public Methods

        public void UpdateEntity()
        {
            // Each field is written only when it differs from the edited value. Strings compare by
            // text with !=, so an unchanged name leaves the entity field untouched. Id,
            // WebStoreProviderId and Api2CartCredId are never written back.
            if (Entity.WebCarrierId != CarrierId)
            {
                Entity.WebCarrierId = CarrierId;
            }

            if (Entity.WebCarrierName != CarrierName)
            {
                Entity.WebCarrierName = CarrierName;
            }

            if (Entity.Active != Active)
            {
                Entity.Active = Active;
            }
        }

        #endregion
        //---------------------------------------------------------------//
    }
}
