using System.Collections.Generic;

namespace EntityServices.Filtering.Services
{
    /// <summary>
    /// Shared hour selections. The same list instance is handed to every caller, so a change made
    /// through one screen is seen by all of them.
    /// </summary>
    public static class HourFilterService
    {
        private static List<FilterTypeBase> _filterList;

        /// <summary>
        /// Sets the current selections to view
        /// </summary>
        /// <param name="filterList">Current list of selections</param>
        public static void SetFilterList(List<FilterTypeBase> filterList)
        {
            _filterList = filterList;
        }

        /// <summary>
        /// Retrieves the current selections the user has selected to view
        /// </summary>
        /// <returns>List of current selections to view</returns>
        public static List<FilterTypeBase> GetFilterList()
        {
            // A list created here stays as the shared one until SetFilterList replaces it.
            if (_filterList == null)
                _filterList = new List<FilterTypeBase>();

            return _filterList;
        }
    }
}
