/*
 * Holds one shared list of employee filter choices. The setter stores the caller's list itself,
 * and the getter creates and keeps an empty list if none was set.
 */
using System.Collections.Generic;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public static class EmployeeNameService
    {
        private static List<FilterTypeBase> _filterList;

        public static void SetFilterList(List<FilterTypeBase> filterList)
        {
            _filterList = filterList;
        }
        public static List<FilterTypeBase> GetFilterList()
        {
            if (_filterList == null)
                _filterList = new List<FilterTypeBase>();
            return _filterList;
        }
    }
}
