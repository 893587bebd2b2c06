using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A saved grid layout being edited: its name, the layout and filter JSON, and the stored
    /// entity. A layout without a stored row (Id 0 or the null entity) is new.
    /// </summary>
    public class LayoutViewModel : BaseViewModel
    {
        public LayoutViewModel(Layout layout)
        {
            LayoutEntity = layout;
            if (layout == null || layout.IsNullEntity)
                return;
            Id = layout.Id;
            LayoutName = layout.LayoutName;
            IsUserLayout = layout.IsUserLayout;
            LayoutJson = layout.LayoutJson;
            SaveFilters = layout.SaveFilters;
            FilterInfo = layout.FilterInfo;
            CollapsedStateStream = layout.CollapsedStateStream;
        }

        public long Id { get; set; }
        public new bool IsNew => Id <= 0;
        public string LayoutName { get; set; }
        public bool IsUserLayout { get; set; }
        public string LayoutJson { get; set; }
        public bool SaveFilters { get; set; }
        public string FilterInfo { get; set; }
        public byte[] CollapsedStateStream { get; set; }
        public Layout LayoutEntity { get; set; }
    }
}
