/*
 * Keeps one shared list of product type choices, copied from lookup rows in their given order or
 * taken directly from the caller. AddType, GetTypes and GetDefault create an empty list on demand,
 * whereas GetItem returns null until a list exists.
 */
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public static class ProductTypeFilterService
    {
        private static List<FilterTypeBase> _filterTypes;

        /// <summary>
        /// Keeps the input row order and any duplicate rows, and adds no [None] entry, so
        /// GetDefault's last fallback is the first row.
        /// </summary>
        public static void SetTypes(List<procGetGeneralLookup> items)
        {
            var tempItems = new List<FilterTypeBase>();

            foreach (var procCategory in items)
            {
                tempItems.Add(new FilterTypeBase { Id = procCategory.PkId, Name = procCategory.Display });
            }

            _filterTypes = tempItems;
        }

        /// <summary>
        /// GetTypes is called first so that the list exists before Add.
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

        /// <summary>
        /// The name search ignores case through ToUpper. With names Standard and default, the
        /// second wins because it upper-cases to DEFAULT.
        /// </summary>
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
        /// Matches on Id_Nullable, and the ?? false skips items whose Id_Nullable is null.
        /// </summary>
        public static FilterTypeBase GetItem(long? id)
        {
            return _filterTypes?.FirstOrDefault(f => f.Id_Nullable?.Equals(id) ?? false);
        }
    }
}
