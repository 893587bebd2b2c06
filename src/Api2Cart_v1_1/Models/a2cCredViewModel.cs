/*
 * Holds one set of store credentials as bindable properties and runs paged pulls of products,
 * variants and orders through a connector that is built on first use. The creds constructor copies
 * the stored record into the properties and keeps the record in Entity, and UpdateEntity later
 * writes edited values back to that same record. Each pull follows the same order: an Initialize
 * call resets its result list and builds request parameters, then repeated GetPage calls each
 * fetch one page, append it to the results and move either a page cursor or a start offset,
 * returning false when no further page is expected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart_v1_1.Models
{
    public class a2cCredViewModel : ViewModels.BaseViewModel
    {
        public a2cCredViewModel()
        {
            Warehouses = new List<a2cWarehouseViewModel>();
            CarrierInfo = new List<a2cCarrierViewModel>();
            WebProducts = new List<a2cProductViewModel>();
        }

        /// <summary>
        /// Copies each scalar field from the stored record and keeps the record itself in Entity so
        /// UpdateEntity can write edits back to it; the four lists start empty and are not filled
        /// here.
        /// </summary>
        public a2cCredViewModel(A2Cv1_1_Creds creds)
        {
            Entity = creds;
            Id = creds.Id;
            WebStoreProviderId = creds.WebStoreProviderId;
            CreateDate = creds.CreateDate;
            ModifyDate = creds.ModifyDate;
            ApiKey = creds.ApiKey;
            StoreKey = creds.StoreKey;
            CartType = creds.CartType;
            SiteName = creds.SiteName;
            SiteUrl = creds.SiteUrl;
            SyncQtysByWarehouse = creds.SyncQtysByWarehouse;
            DefaultWarehouseId = creds.DefaultWarehouseId;
            IsValid = creds.IsValid;
            MinOrderModifiedAt = creds.MinOrderModifiedAt;
            IsWholesaleCart = creds.IsWholesaleCart;
            PushProductsAsPublished = creds.PushProductsAsPublished;

            Warehouses = new List<a2cWarehouseViewModel>();
            CarrierInfo = new List<a2cCarrierViewModel>();
            WebProducts = new List<a2cProductViewModel>();
            WebOrders = new List<a2cOrderViewModel>();
        }
        #region public properties
        /// <summary>
        /// Backing field for the stored record that UpdateEntity writes to; it stays null when the
        /// parameterless constructor was used.
        /// </summary>
        private A2Cv1_1_Creds _entity;
        public A2Cv1_1_Creds Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                NotifyPropertyChanged("Entity");
            }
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
            get { return _webStoreProviderId; }
            set
            {
                _webStoreProviderId = value;
                NotifyPropertyChanged("WebStoreProviderId");
            }
        }

        private DateTime _createDate;
        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        private DateTime _modifyDate;
        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }

        private string _apiKey;
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                _apiKey = value;
                NotifyPropertyChanged("ApiKey");
            }
        }

        private string _storeKey;
        public string StoreKey
        {
            get { return _storeKey; }
            set
            {
                _storeKey = value;
                NotifyPropertyChanged("StoreKey");
            }
        }

        private string _cartType;
        public string CartType
        {
            get { return _cartType; }
            set
            {
                _cartType = value;
                NotifyPropertyChanged("CartType");
            }
        }

        private string _siteName;
        public string SiteName
        {
            get { return _siteName; }
            set
            {
                _siteName = value;
                NotifyPropertyChanged("SiteName");
            }
        }

        private string _siteUrl;
        public string SiteUrl
        {
            get { return _siteUrl; }
            set
            {
                _siteUrl = value;
                NotifyPropertyChanged("SiteUrl");
            }
        }

        private Boolean _syncQtysByWarehouse;
        public Boolean SyncQtysByWarehouse
        {
            get { return _syncQtysByWarehouse; }
            set
            {
                _syncQtysByWarehouse = value;
                NotifyPropertyChanged("SyncQtysByWarehouse");
            }
        }

        private String _defaultWarehouseId;
        public String DefaultWarehouseId
        {
            get { return _defaultWarehouseId; }
            set
            {
                _defaultWarehouseId = value;
                NotifyPropertyChanged("DefaultWarehouseId");
            }
        }

        private Boolean _isValid;
        public Boolean IsValid
        {
            get { return _isValid; }
            set
            {
                 _isValid = value;
                NotifyPropertyChanged("IsValid");
            }
        }

        private DateTime _minOrderModifiedAt;
        public DateTime MinOrderModifiedAt
        {
            get { return _minOrderModifiedAt; }
            set
            {
                _minOrderModifiedAt = value;
                NotifyPropertyChanged("MinOrderModifiedAt");
            }
        }

        private Boolean isWholesaleCart;
        public Boolean IsWholesaleCart
        {
            get { return isWholesaleCart; }
            set
            {
                isWholesaleCart = value;
                NotifyPropertyChanged("IsWholesaleCart");
            }
        }

        private Boolean _pushProductsAsPublished;
        public Boolean PushProductsAsPublished
        {
            get { return _pushProductsAsPublished; }
            set
            {
                _pushProductsAsPublished = value;
                NotifyPropertyChanged("PushProductsAsPublished");
            }
        }

        private List<a2cWarehouseViewModel> _warehouses;
        public List<a2cWarehouseViewModel> Warehouses
        {
            get { return _warehouses; }
            set
            {
                _warehouses = value;
                NotifyPropertyChanged("Warehouses");
            }
        }

        private List<a2cCarrierViewModel> _carrierInfo;
        public List<a2cCarrierViewModel> CarrierInfo
        {
            get { return _carrierInfo; }
            set
            {
                _carrierInfo = value;
                NotifyPropertyChanged("CarrierInfo");
            }
        }

        private List<a2cProductViewModel> _webProducts;
        public List<a2cProductViewModel> WebProducts
        {
            get { return _webProducts; }
            set
            {
                _webProducts = value;
                NotifyPropertyChanged("WebProducts");
            }
        }

        private List<a2cOrderViewModel> _webOrders;
        public List<a2cOrderViewModel> WebOrders
        {
            get { return _webOrders; }
            set
            {
                _webOrders = value;
                NotifyPropertyChanged("WebOrders");
            }
        }

        /// <summary>
        /// The connector is created on first access from the StoreKey and ApiKey current at that
        /// moment and reused afterwards, so changing either key later does not rebuild it.
        /// </summary>
        private a2cSimpleConnector_v1_1 _api;
        public a2cSimpleConnector_v1_1 API
        {
            get
            {
                if (_api == null)
                    _api = new a2cSimpleConnector_v1_1(StoreKey, ApiKey, "json");

                return _api;
            }
        }

        public Boolean UseCursor
        {
            get
            {
                Boolean res = false;

                switch (CartType?.ToLower())
                {
                    case "shopify":
                    case "bigcommerce":
                    case "woocommerce":
                    case "prestashop":
                        break;
                }

                res = true;

                return res;
            }
        }
        /// <summary>
        /// Reads the call count from the connector only if it has already been built, and returns 0
        /// otherwise.
        /// </summary>
        public int TotalApiCalls 
        { 
            get
            {
                return _api?.TotalApiCalls ?? 0;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Copies the editable properties back onto Entity, assigning each one only when it
        /// differs; Id, WebStoreProviderId, CreateDate and ModifyDate are not copied. Entity must
        /// be set, as the creds constructor does, or the first comparison throws a
        /// NullReferenceException.
        /// </summary>
        public void UpdateEntity()
        {
            if (Entity.ApiKey != ApiKey)
            {
                Entity.ApiKey = ApiKey;
            }

            if (Entity.StoreKey != StoreKey)
            {
                Entity.StoreKey = StoreKey;
            }

            if (Entity.CartType != CartType)
            {
                Entity.CartType = CartType;
            }

            if (Entity.SiteName != SiteName)
            {
                Entity.SiteName = SiteName;
            }

            if (Entity.SiteUrl != SiteUrl)
            {
                Entity.SiteUrl = SiteUrl;
            }

            if (Entity.SyncQtysByWarehouse != SyncQtysByWarehouse)
            {
                Entity.SyncQtysByWarehouse = SyncQtysByWarehouse;
            }

            if (Entity.DefaultWarehouseId != DefaultWarehouseId)
            {
                Entity.DefaultWarehouseId = DefaultWarehouseId;
            }

            if (Entity.IsValid != IsValid)
            {
                Entity.IsValid = IsValid;
            }

            if (Entity.MinOrderModifiedAt != MinOrderModifiedAt)
            {
                Entity.MinOrderModifiedAt = MinOrderModifiedAt;
            }

            if (Entity.IsWholesaleCart != IsWholesaleCart)
            {
                Entity.IsWholesaleCart = IsWholesaleCart;
            }

            if (Entity.PushProductsAsPublished != PushProductsAsPublished)
            {
                Entity.PushProductsAsPublished = PushProductsAsPublished;
            }
        }
        #endregion

        #region PullProducts
        /// <summary>
        /// Products are requested ten per page, and in offset mode a page shorter than this ends
        /// the pull.
        /// </summary>
        private Int32 _pullProducts_PageSize = 10;
        public decimal PullProducts_Progress { get; set; } = 0;
        /// <summary>
        /// Running total of products received across GetPage calls; it is the numerator of
        /// PullProducts_Progress.
        /// </summary>
        private Decimal _pullProducts_Count = 0;
        public Decimal PullProducts_MaxResults = 0;

        private productListParams _pullProducts_ListParams;
        public List<RT2_5.Models.Api2Cart_v1_1.Json.Product> PullProducts_Results;
        /// <summary>
        /// Must run before PullProducts_GetPage, which reads the parameters and appends to the
        /// result list created here. It makes one count request through the connector to size the
        /// progress value, and a null count result gives a maximum of 0. The newest ModifiedAt
        /// among WebProducts is passed as ModifiedFrom; when WebProducts is null or empty that
        /// value is null.
        /// </summary>
        public void PullProducts_Initialize(ILoggingService logger, string loggingLevel)
        {
            // reset progress indicator
            PullProducts_Progress = 0;

            // initialize our result set
            PullProducts_Results = new List<RT2_5.Models.Api2Cart_v1_1.Json.Product>();

            // find our most recent timecheckpoint
            var ModifiedFrom = WebProducts?.OrderByDescending(o => o.ModifiedAt).FirstOrDefault()?.ModifiedAt;

            // determin how many records were in it
            PullProducts_MaxResults = a2cProduct.product_count(API)?.products_count ?? 0;

            // initialize our api params
            _pullProducts_ListParams = new productListParams()
            {
                UseCursor = UseCursor,
                Start = 0,
                Count = _pullProducts_PageSize,
                PageCursor = string.Empty,
                ModifiedFrom = ModifiedFrom
            };
        }
        /// <summary>
        /// Fetches one page, appends it to PullProducts_Results and prepares the parameters for the
        /// next call; callers repeat it until it returns false.
        /// </summary>
        public Boolean PullProducts_GetPage(ILoggingService logger, string loggingLevel)
        {
            Boolean moreData = false;

            // get the next page of products using the cursor
            var res = a2cProduct.list(API, _pullProducts_ListParams);

            // add the results to our overall count
            _pullProducts_Count += res.ProductList.Count;

            // PageNext and the page's size are read first because both branches below decide on
            // them. In offset mode, pages of 10 and then 7 move Start from 0 to 10 to 17, and the
            // 7-item page returns false.
            var pageNext = res.PageNext;
            var count = res.ProductList.Count;

            // add the results to our result set
            PullProducts_Results.AddRange(res.ProductList);


            // A null or whitespace PageNext means there is no further page. The filters are
            // cleared only after the first request has already sent them, so later requests carry
            // the cursor alone.
            if (UseCursor)
            {
                // has the call returned a next cursor
                moreData = !string.IsNullOrWhiteSpace(pageNext);;

                // set the cursor value for the next call
                _pullProducts_ListParams.PageCursor = res.PageNext;
           
                // clear the other parameters since we are using the cursor
                _pullProducts_ListParams.ModifiedFrom = null;
                _pullProducts_ListParams.Count = null;
                _pullProducts_ListParams.Start = null;
            }
            else
            {
                // if not using a cursor, we need to page through the results manually
                // by adding the number of elements returned to our start to get the next through of results
                _pullProducts_ListParams.Start += count;
            
                // if the oount is not the same as accumulated results, then we are done
                moreData = (count >= _pullProducts_PageSize);
            }

            // sets the progress indicator
            if (PullProducts_MaxResults > 0)
            {
                // Progress is a whole percentage: 25 products received out of 80 gives 25 / 80 *
                // 100 = 31.25, truncated to 31. The step is skipped when MaxResults is 0, which
                // would otherwise divide by zero.
                var progress = _pullProducts_Count / PullProducts_MaxResults * 100M;
                PullProducts_Progress = Math.Truncate(progress);
            }

            return moreData;
        }


        #endregion

        #region PullVariants

        /// <summary>
        /// Counts GetPage calls made since the last PullVariants_Initialize.
        /// </summary>
        public int PullVariants_PageCount = 0;
        public decimal PullVariants_Progress { get; set; } = 0;

        public List<RT2_5.Models.Api2Cart_v1_1.Json.Children> PullVariants_Results;

        /// <summary>
        /// Resets the progress, the page counter and the result list; call it before
        /// PullVariants_QueryStart and the GetPage loop.
        /// </summary>
        public void PullVariants_Initialize()
        {
            // reset progress indicator
            PullVariants_Progress = 0;
            PullVariants_PageCount = 0;

            // initialize our result set
            PullVariants_Results = new List<RT2_5.Models.Api2Cart_v1_1.Json.Children>();
        }

        public childItemListParams _pullVariants_Params;
        /// <summary>
        /// Builds new request parameters for one batch of product ids joined with commas, so
        /// ["12","34"] becomes "12,34", asking for 100 child items per page. Calling it again
        /// starts a new query while PullVariants_Results keeps growing until the next Initialize.
        /// </summary>
        public void PullVariants_QueryStart(List<string> webIds)
        {
            var product_Ids = string.Join(",", webIds);

            _pullVariants_Params = new childItemListParams()
            {
                count = 100,
                product_ids = product_Ids
            };
        }
        /// <summary>
        /// Fetches one page of child items for the ids set by PullVariants_QueryStart, appends them
        /// and increments PullVariants_PageCount. In offset mode the pull continues while a full
        /// page of 100 comes back; in cursor mode it continues while PageNext is not blank.
        /// </summary>
        public Boolean PullVariants_GetPage(ILoggingService logger, string loggingLevel)
        {
            Boolean moreData = false;

            // get the next page of variants using the cursor
            var res = a2cProduct.childItemList(API, _pullVariants_Params);
            PullVariants_PageCount++;

            var pageNext = res.PageNext;
            var count = res.ChildrenList.Count;
            
            // add the results to our result set
            PullVariants_Results.AddRange(res.ChildrenList);
            

            if (UseCursor)
            {
                // has the call returned a next cursor
                moreData = !string.IsNullOrWhiteSpace(pageNext);

                // set the cursor value for the next call
                _pullVariants_Params.page_cursor = res.PageNext;

                // clear the other parameters since we are using the cursor
                _pullVariants_Params.modified_from = null;                
            }
            else
            {
                // if not using a cursor, we need to page through the results manually
                // by adding the number of elements returned to our start to get the next through of results
                _pullVariants_Params.start += count;

                // if the oount is not the same as accumulated results, then we are done
                moreData = (count >= _pullVariants_Params.count);
            }

            return moreData;
        }


        #endregion

        #region PullOrders

        /// <summary>
        /// Parameters for the order pull, rebuilt by PullOrders_Initialize and advanced by each
        /// PullOrders_GetPage call.
        /// </summary>
        private orderListParams _pullOrders_ListParams;
        private Int32 _pullOrders_PageSize = 20;
        public List<RT2_5.Models.Api2Cart_v1_1.Json.Order> PullOrders_Orders;

        /// <summary>
        /// Starts a new order pull that uses MinOrderModifiedAt as the ModifiedFrom bound and
        /// empties PullOrders_Orders; it must run before PullOrders_GetPage.
        /// </summary>
        public void PullOrders_Initialize()
        {
            PullOrders_Orders = new List<RT2_5.Models.Api2Cart_v1_1.Json.Order>();

            // initialize our api params
            _pullOrders_ListParams = new orderListParams()
            {
                UseCursor = UseCursor,
                Start = 0,
                Count = _pullOrders_PageSize,
                PageCursor = string.Empty,
                ModifiedFrom = this.MinOrderModifiedAt
            };
        }
        /// <summary>
        /// Uses the same paging as PullProducts_GetPage but keeps no running count or progress. In
        /// offset mode a page of fewer than 20 orders ends the loop; in cursor mode only
        /// ModifiedFrom is cleared, while Start and Count stay set.
        /// </summary>
        public Boolean PullOrders_GetPage()
        {
            Boolean moreData = false;

            // get the next page of orders using the cursor
            var res = a2cOrder.list(API, _pullOrders_ListParams);

            var pageNext = res.PageNext;
            var count = res.OrderList.Count;

            // add the results to our result set
            PullOrders_Orders.AddRange(res.OrderList);

            if (UseCursor)
            {
                // has the call returned a next cursor
                moreData = !string.IsNullOrWhiteSpace(pageNext); ;

                // set the cursor value for the next call
                _pullOrders_ListParams.PageCursor = res.PageNext;

                // clear the other parameters since we are using the cursor
                _pullOrders_ListParams.ModifiedFrom = null;
            }
            else
            {
                // if not using a cursor, we need to page through the results manually
                // by adding the number of elements returned to our start to get the next through of results
                _pullOrders_ListParams.Start += count;

                // if the oount is not the same as accumulated results, then we are done
                moreData = (count >= _pullOrders_PageSize);
            }

            return moreData;
        }

        #endregion

    }
}
