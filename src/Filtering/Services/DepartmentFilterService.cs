/*
 * Keeps one shared list of department choices, built from lookup rows sorted by Display or taken
 * directly from a caller. Unlike the category list, it gets no [None] entry, so GetDefault falls
 * back to the alphabetically first department when no item is named [DEFAULT] or DEFAULT.
 */
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public static class DepartmentFilterService
    {
        private static List<FilterTypeBase> _filterTypes;
        /// <summary>
        /// Rows are sorted by Display before conversion, and duplicate rows are kept. An empty
        /// input gives an empty list, which makes GetDefault return null.
        /// </summary>
        public static void SetTypes(List<procGetGeneralLookup> items)
        {
            var tempItems = new List<FilterTypeBase>();

            foreach (var procCategory in items.OrderBy(o => o.Display))
            {
                tempItems.Add(new FilterTypeBase { Id = procCategory.PkId, Name = procCategory.Display });
            }
            _filterTypes = tempItems;
        }
        /// <summary>
        /// GetTypes runs first only so that the field is never null when Add is called.
        /// </summary>
        public static void AddType(FilterTypeBase filterTypeBase)
        {
            GetTypes();
            _filterTypes.Add(filterTypeBase);
        }

        public static void SetTypes(List<FilterTypeBase> items)
        {
            _filterTypes = items;
        }

        public static List<FilterTypeBase> GetTypes()
        {
            if (_filterTypes == null)
                _filterTypes = new List<FilterTypeBase>();
            
            return _filterTypes;
        }

        public static FilterTypeBase GetDefault()
        {
            if (_filterTypes == null)
                _filterTypes = new List<FilterTypeBase>();

            FilterTypeBase filterTypeBase;

            // Attempt to find default item
            filterTypeBase = _filterTypes.FirstOrDefault(f => f.Name.ToUpper().Equals("[DEFAULT]"));

            // Attempt to find default item - trailing and leading [] may have been removed
            if (filterTypeBase == null)
                filterTypeBase = _filterTypes.FirstOrDefault(f => f.Name.ToUpper().Equals("DEFAULT"));

            // Attempt to find any item if default item not found
            if (filterTypeBase == null)
                filterTypeBase = _filterTypes.FirstOrDefault();

            return filterTypeBase;
        }
        
        /// <summary>
        /// Reads the field directly, so it returns null until SetTypes, AddType or another getter
        /// has created a list.
        /// </summary>
        public static FilterTypeBase GetItem(long? id)
        {
            return _filterTypes?.FirstOrDefault(f => f.Id_Nullable?.Equals(id) ?? false);
        }
    }
}
