/*
 * Represents a whole speed menu for binding: its id, company, active flag, display name, dates and
 * an observable list of SpeedMenuPageViewModel pages. Constructors build it blank, from a
 * SpeedMenu entity with every page and item loaded, from flat detail-view rows split into pages by
 * SpeedMenuPageId, or as a copy of another menu whose pages are deep-copied only on request.
 * Setters store the value and raise a change notification, as in the page view model.
 */
using System;
using System.ComponentModel;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;


namespace EntityServices.ViewModels
{

    public class SpeedMenuViewModel : BaseViewModel
    {

        #region Private Fields

        private Int64 _id;
        private Boolean _inactive;
        private Int64 _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private String _displayName;
        private ObservableCollection<SpeedMenuPageViewModel> _pages;       
        private Boolean _isNew;

        #endregion

        #region Constructors

        /// <summary>
        /// A new menu has Id 0, Inactive false, default dates and no pages.
        /// </summary>
        public SpeedMenuViewModel()
        {
            this.IsNew = true;
            this.Pages = new ObservableCollection<SpeedMenuPageViewModel>();
        }

        /// <summary>
        /// Each SpeedMenuPage is passed to the page constructor with its default loadChildren of
        /// true, so the whole tree of pages and their items is built in one step.
        /// </summary>
        public SpeedMenuViewModel(SpeedMenu speedMenu)
        {
            this.IsNew = false;
            this.Id = speedMenu.Id;
            this.CompanyCode = speedMenu.CompanyCode;
            this.Inactive = speedMenu.Inactive;
            this.CreateDate = speedMenu.CreateDate;
            this.ModifyDate = speedMenu.ModifyDate;
            this.DisplayName = speedMenu.DisplayName;
            

            this.Pages = new ObservableCollection<SpeedMenuPageViewModel>();

            foreach (SpeedMenuPage child in speedMenu.SpeedMenuPages?.ToList())
            {
                this.Pages.Add(new SpeedMenuPageViewModel(child));
            }
        }

        /// <summary>
        /// Menu-level fields are read from the first row, and Inactive is set to false rather than
        /// read from the rows.
        /// </summary>
        public SpeedMenuViewModel(List<viewSpeedMenuPageItemsFullDetail> items)
        {
            this.Pages = new ObservableCollection<SpeedMenuPageViewModel>();
            this.IsNew = false;
          
            // The null-conditional lookup yields the first row's SpeedMenuId, and the ?? on the
            // next assignment turns a null result into 0.
            var foundSpeedMenuId = items.FirstOrDefault()?.SpeedMenuId;
            viewSpeedMenuPageItemsFullDetail speedMenu = items.FirstOrDefault();

            this.Id = foundSpeedMenuId ?? 0;
            this.CompanyCode = speedMenu.CompanyCode;
            this.Inactive = false;
            this.CreateDate = speedMenu.SpeedMenuCreateDate;
            this.ModifyDate = speedMenu.SpeedMenuModifyDate;
            this.DisplayName = speedMenu.SpeedMenuDisplayName;

            this.Pages = new ObservableCollection<SpeedMenuPageViewModel>();
          
            // Splits the rows into one list per page. Rows with page ids 10, 10 and 11 give two
            // pages: page 10 with two items and page 11 with one. Each page then takes its own
            // fields from the first row in its group.
            Dictionary<Int64, List<viewSpeedMenuPageItemsFullDetail>> pages = items.GroupBy(i => i.SpeedMenuPageId).ToDictionary(g => g.Key, g => g.ToList());

            foreach (var page in pages.ToList())
            {
                this.Pages.Add(new SpeedMenuPageViewModel(page.Value?.ToList()));
            }
        }

        /// <summary>
        /// loadChildren defaults to false, which gives an empty Pages list. With true, each page is
        /// copied with loadChildren true, so its items are copied as well. Id is kept, but IsNew is
        /// always false.
        /// </summary>
        public SpeedMenuViewModel(SpeedMenuViewModel speedMenu, Boolean loadChildren = false)
        {
            this.IsNew = false;
            this.Id = speedMenu.Id;
            this.Inactive = speedMenu.Inactive;
            this.CompanyCode = speedMenu.CompanyCode;
            this.CreateDate = speedMenu.CreateDate;
            this.ModifyDate = speedMenu.ModifyDate;
            this.DisplayName = speedMenu.DisplayName;

            this.Pages = new ObservableCollection<SpeedMenuPageViewModel>();

            if (loadChildren)
            {
                foreach (SpeedMenuPageViewModel child in speedMenu.Pages?.ToList())
                {
                    this.Pages.Add(new SpeedMenuPageViewModel(child, true));
                }
            }
        }
        #endregion

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        public Boolean Inactive
        {
            get { return _inactive; }
            set
            {
                _inactive = value;
                NotifyPropertyChanged(nameof(Inactive));
            }
        }

        public Int64 CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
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

        public String DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                NotifyPropertyChanged(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Replacing the collection notifies Pages. Changes inside it raise only the collection's
        /// own events.
        /// </summary>
        public ObservableCollection<SpeedMenuPageViewModel> Pages
        {
            get { return _pages; }
            set
            {
                _pages = value;
                NotifyPropertyChanged(nameof(Pages));
            }
        }

        /// <summary>
        /// True only after the parameterless constructor.
        /// </summary>
        public Boolean IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                NotifyPropertyChanged(nameof(IsNew));
            }
        }

    }
}
