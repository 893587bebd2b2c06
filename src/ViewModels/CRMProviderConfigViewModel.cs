/*
 * Wraps one CRMProviderConfig entity for binding. The constructor copies each entity value into a
 * property that raises a change notification, and the UI edits those properties.
 * UpdateEntityValues then copies some of them back and saves through the PersistenceManager passed
 * in, while Delete acts on the entity directly.
 */
#region

using IdeaBlade.Persistence;
using RT2_5.Models;
using System;

#endregion

namespace EntityServices.ViewModels
{
    public class CRMProviderConfigViewModel : BaseViewModel
    {
        private long _id;
        /// <summary>
        /// The entity and manager are held from construction, and both are checked for null before
        /// later use.
        /// </summary>
        private CRMProviderConfig _crmProviderConfig;
        private PersistenceManager _pm;
        private string _name;
        private string _apiKey;
        private string _publicKey;
        private string _token;
        private DateTime? _lastSyncDate;
        private bool _active;
        private DateTime _createDate;
        private DateTime _modifyDate;

        /// <summary>
        /// Values are copied through the property setters, so a notification fires for every field
        /// during construction. crmProviderConfig must not be null, because it is read here without
        /// a check.
        /// </summary>
        public CRMProviderConfigViewModel(CRMProviderConfig crmProviderConfig, PersistenceManager persistenceManager)
        {
            _crmProviderConfig = crmProviderConfig;
            _pm = persistenceManager;

            Id = crmProviderConfig.Id;
            Name = crmProviderConfig.Name;
            ApiKey = crmProviderConfig.ApiKey;
            PublicKey = crmProviderConfig.PublicKey;
            Token = crmProviderConfig.Token;
            LastSyncDate = crmProviderConfig.LastSyncDate;
            Active = crmProviderConfig.Active;
            CreateDate = crmProviderConfig.CreateDate;
            ModifyDate = crmProviderConfig.ModifyDate;
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value; NotifyPropertyChanged(nameof(Name));
            }
        }

        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                _apiKey = value;
                NotifyPropertyChanged(nameof(ApiKey));
            }
        }

        public string PublicKey
        {
            get { return _publicKey; }
            set
            {
                _publicKey = value;
                NotifyPropertyChanged(nameof(PublicKey));
            }
        }

        /// <summary>
        /// Only Name, ApiKey, PublicKey and Token are written back, so edits to LastSyncDate,
        /// Active, CreateDate or ModifyDate stay in the view model. It returns without saving when
        /// the entity is missing or a null entity, or when no manager was given.
        /// </summary>
        public void UpdateEntityValues()
        {
            if (_crmProviderConfig == null || _crmProviderConfig.IsNullEntity || _pm == null) return;

            _crmProviderConfig.Name = Name;
            _crmProviderConfig.ApiKey = ApiKey;
            _crmProviderConfig.PublicKey = PublicKey;
            _crmProviderConfig.Token = Token;

            _pm.SaveChanges();
        }

        public string Token
        {
            get { return _token; }
            set
            {
                _token = value;
                NotifyPropertyChanged(nameof(Token));
            }
        }

        /// <summary>
        /// Unlike UpdateEntityValues, it neither needs the manager nor calls SaveChanges. It
        /// returns silently for a missing or null entity.
        /// </summary>
        public void Delete()
        {
            if (_crmProviderConfig == null || _crmProviderConfig.IsNullEntity) return;
            _crmProviderConfig.Delete();
        }

        public DateTime? LastSyncDate
        {
            get { return _lastSyncDate; }
            // Nullable, so it can hold no value, unlike CreateDate and ModifyDate.
            set { _lastSyncDate = value; NotifyPropertyChanged(nameof(LastSyncDate)); }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; NotifyPropertyChanged(nameof(Active)); }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; NotifyPropertyChanged(nameof(CreateDate)); }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set { _modifyDate = value; NotifyPropertyChanged(nameof(ModifyDate)); }
        }
    }
}
