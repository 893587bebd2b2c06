/*
 * Holds one page of a speed menu as a bindable object: its ids, grid size in columns and rows,
 * dates, an optional layout string and an observable list of item view models. Four constructors
 * build it as a blank new page, from a persisted SpeedMenuPage entity, as a copy of another page
 * view model, or from flat rows of the detail view. Each constructor fills the scalar properties
 * and creates a fresh PageItems collection, then may fill it with item view models built from the
 * matching source. Every setter stores the value and calls BaseViewModel's NotifyPropertyChanged,
 * so bound views refresh on any assignment, including those made by the constructors.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace EntityServices.ViewModels
{
    /// <summary>
    /// LayoutXML is carried over only by the copy constructor; the entity and detail-row
    /// constructors leave it null.
    /// </summary>
    public class SpeedMenuPageViewModel : BaseViewModel
    {

        #region Private Fields

        private Int64 _id;
        private Int32 _cols;
        private Int32 _rows;
        private Int64 _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private Int64 _speedMenuId;
        private String _pageName;
        /// <summary>
        /// Each page builds its own collection and its own item view models, so adding or removing
        /// items here does not touch the source that was copied from.
        /// </summary>
        private ObservableCollection<SpeedMenuPageItemViewModel> _pageItems;
        /// <summary>
        /// IsNew is true only after the parameterless constructor; every other constructor sets it
        /// to false, even when copying a page that is still new.
        /// </summary>
        private Boolean _isNew;
        /// <summary>
        /// No constructor sets MarkedForDeletion, so it starts false until the setter is called.
        /// </summary>
        private Boolean _markedForDeletion;
        /// <summary>
        /// Separate from Id: every constructor except the copy constructor creates a new Guid,
        /// while the copy keeps the source's Guid, so a copy and its source share the same
        /// PageGuid.
        /// </summary>
        private Guid _pageGuid;
        private String _layoutXML;

        #endregion

        #region Constructors

        /// <summary>
        /// A new page has Id 0, zero rows and columns, default dates and an empty item list until
        /// the caller assigns them.
        /// </summary>
        public SpeedMenuPageViewModel()
        {
            this.IsNew = true;
            this.PageGuid = Guid.NewGuid();          
            this.PageItems = new ObservableCollection<SpeedMenuPageItemViewModel>();
        }

        /// <summary>
        /// With loadChildren true, which is the default, each SpeedMenuPageItem on the entity
        /// becomes one SpeedMenuPageItemViewModel, in the entity's order.
        /// </summary>
        public SpeedMenuPageViewModel(SpeedMenuPage speedMenuPage, Boolean loadChildren = true)
        {
            this.IsNew = false;
            this.PageGuid = Guid.NewGuid();          
            this.Id = speedMenuPage.Id;
            this.CompanyCode = speedMenuPage.CompanyCode;
            this.SpeedMenuId = speedMenuPage.SpeedMenuId;
            this.PageName = speedMenuPage.PageName;
            this.Cols = speedMenuPage.Cols;
            this.Rows = speedMenuPage.Rows;
            this.CreateDate = speedMenuPage.CreateDate;
            this.ModifyDate = speedMenuPage.ModifyDate;
            

            this.PageItems = new ObservableCollection<SpeedMenuPageItemViewModel>();

            if (loadChildren)
            {
                // ToList takes a snapshot of the entity's item collection, so the loop walks a
                // fixed list.
                foreach (SpeedMenuPageItem child in speedMenuPage.SpeedMenuPageItems?.ToList())
                {
                    this.PageItems.Add(new SpeedMenuPageItemViewModel(child));
                }
            }
        }

        /// <summary>
        /// loadChildren defaults to false here, so a plain copy has an empty PageItems. With true,
        /// each source item is passed to the SpeedMenuPageItemViewModel copy constructor rather
        /// than shared.
        /// </summary>
        public SpeedMenuPageViewModel(SpeedMenuPageViewModel speedMenuPage, Boolean loadChildren = false)
        {
            this.IsNew = false;
            this.PageGuid = speedMenuPage.PageGuid;           
            this.Id = speedMenuPage.Id;
            this.CompanyCode = speedMenuPage.CompanyCode;
            this.SpeedMenuId = speedMenuPage.SpeedMenuId;
            this.PageName = speedMenuPage.PageName;
            this.Cols = speedMenuPage.Cols;
            this.Rows = speedMenuPage.Rows;
            this.CreateDate = speedMenuPage.CreateDate;
            this.ModifyDate =speedMenuPage.ModifyDate;
            this.LayoutXML = speedMenuPage.LayoutXML;

            this.PageItems = new ObservableCollection<SpeedMenuPageItemViewModel>();

            if (loadChildren)
            {
                foreach (SpeedMenuPageItemViewModel child in speedMenuPage.PageItems?.ToList())
                {
                    this.PageItems.Add(new SpeedMenuPageItemViewModel(child));
                }
            }
        }

        /// <summary>
        /// Page-level fields come from the first row only. Each row is expected to describe one
        /// item of the same page, with the page columns repeated on every row.
        /// </summary>
        public SpeedMenuPageViewModel(List<viewSpeedMenuPageItemsFullDetail> items)
        {
            this.IsNew = false;

            viewSpeedMenuPageItemsFullDetail speedPage = items.FirstOrDefault();

            this.PageGuid = Guid.NewGuid();
            this.Id = speedPage.SpeedMenuPageId;
            this.CompanyCode = speedPage.CompanyCode;
            this.SpeedMenuId = speedPage.SpeedMenuId;
            this.PageName = speedPage.PageName;
            this.Cols = speedPage.Cols;
            this.Rows = speedPage.Rows;
            this.CreateDate = speedPage.SpeedMenuPageCreateDate;
            this.ModifyDate = speedPage.SpeedMenuPageModifyDate;

            this.PageItems = new ObservableCollection<SpeedMenuPageItemViewModel>();

            // Every row in items becomes one item view model, whatever its SpeedMenuPageId;
            // grouping by page id only splits the rows into groups before they are added.
            // SpeedMenuViewModel passes in rows already grouped by page, so in that path there is
            // one group.
            foreach (var pageItems in items.GroupBy(i => i.SpeedMenuPageId).ToDictionary(g => g.Key, g => g.ToList()))
            {
                foreach (viewSpeedMenuPageItemsFullDetail detailItem in pageItems.Value?.ToList())
                {
                    this.PageItems.Add(new SpeedMenuPageItemViewModel(detailItem));
                }               
            }
        }

        /// <summary>
        /// Stays 0 for a new page until the caller assigns the stored id.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public Int64 CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged(nameof(CompanyCode));
            }
        }

        public Int64 SpeedMenuId
        {
            get { return _speedMenuId; }
            set
            {
                _speedMenuId = value;
                NotifyPropertyChanged(nameof(SpeedMenuId));
            }
        }

        public String PageName
        {
            get { return _pageName; }
            set
            {
                _pageName = value;
                NotifyPropertyChanged(nameof(PageName));
            }
        }

        public Int32 Cols
        {
            get { return _cols; }
            set
            {
                _cols = value;
                NotifyPropertyChanged(nameof(Cols));
            }
        }

        public Int32 Rows
        {
            get { return _rows; }
            set
            {
                _rows = value;
                NotifyPropertyChanged(nameof(Rows));
            }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged(nameof(CreateDate));
            }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged(nameof(ModifyDate));
            }
        }

        /// <summary>
        /// Replacing the whole collection raises a change for PageItems. Adding or removing items
        /// raises only the collection's own CollectionChanged event.
        /// </summary>
        public ObservableCollection<SpeedMenuPageItemViewModel> PageItems
        {
            get { return _pageItems; }
            set
            {
                _pageItems = value;
                this.NotifyPropertyChanged(nameof(PageItems));
            }
        }

        public Boolean IsNew
        
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                NotifyPropertyChanged(nameof(IsNew));
            }
        }

        public Boolean MarkedForDeletion
        {
            get { return _markedForDeletion; }
            set
            {
                _markedForDeletion = value;
                NotifyPropertyChanged(nameof(MarkedForDeletion));
            }
        }

        /// <summary>
        /// Only stored and passed along by this class; nothing here reads or parses the text.
        /// </summary>
        public String LayoutXML
        {
            get { return _layoutXML; }
            set
            {
                _layoutXML = value;
                NotifyPropertyChanged(nameof(LayoutXML));
            }
        }

        /// <summary>
        /// Lets a page be told apart before it has an Id, for example when two new pages both have
        /// Id 0.
        /// </summary>
        public Guid PageGuid
        {
            get { return _pageGuid; }
            set
            {
                _pageGuid = value;
                NotifyPropertyChanged(nameof(PageGuid));
            }
        }
        #endregion
    }
}
