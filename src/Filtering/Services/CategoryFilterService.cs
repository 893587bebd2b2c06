/*
 * Holds one shared list of category choices as FilterTypeBase items. The list is filled either
 * from lookup rows, sorted by Display with a leading [None] entry, or by taking a caller's list as
 * it is. GetTypes, AddType, GetDefault and GetNone create an empty list when none exists, but
 * GetItem returns null until a list exists. GetDefault and GetNone match on the upper-cased Name,
 * so every item must have a non-null Name.
 */
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public static class CategoryFilterService
    {
        private static List<FilterTypeBase> _filterTypes;
        /// <summary>
        /// The new list is built in a local and assigned only at the end, so the field keeps the
        /// old list until the new one is complete. Example: rows named Zeta and Alpha give [None]
        /// (Id -1), Alpha, Zeta.
        /// </summary>
        public static void SetTypes(List<procGetGeneralLookup> items)
        {
            var tempItems = new List<FilterTypeBase>();
            tempItems.Add(new FilterTypeBase { Id = -1, Name = "[None]" });

            foreach (var procCategory in items.OrderBy(o => o.Display))
            {
                tempItems.Add(new FilterTypeBase { Id = procCategory.PkId, Name = procCategory.Display });
            }
            _filterTypes = tempItems;
        }
        /// <summary>
        /// GetTypes is called first only to create the list when none exists, so Add never runs on
        /// a null field.
        /// </summary>
        public static void AddType(FilterTypeBase filterTypeBase)
        {
            GetTypes();
            _filterTypes.Add(filterTypeBase);
        }

        /// <summary>
        /// Stores the caller's list object itself, so later AddType calls also change the list the
        /// caller holds.
        /// </summary>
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
        /// Looks for [DEFAULT], then DEFAULT, then takes the first item, and returns null only for
        /// an empty list. After the lookup overload of SetTypes with no default-named row, this
        /// returns the [None] entry because it is first.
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
        /// Returns null when no item's upper-cased Name is [NONE], for example after SetTypes with
        /// a caller list that lacks that entry.
        /// </summary>
        public static FilterTypeBase GetNone()
        {
            if (_filterTypes == null)
                _filterTypes = new List<FilterTypeBase>();

            FilterTypeBase filterTypeBase;

            // Attempt to find NONE item
            filterTypeBase = _filterTypes.FirstOrDefault(f => f.Name.ToUpper().Equals("[NONE]"));          
        
            return filterTypeBase;
        }

        /// <summary>
        /// Returns null before any list exists and skips items whose Id_Nullable is null. If Ids
        /// repeat, the first match wins.
        /// </summary>
        public static FilterTypeBase GetItem(long? id)
        {
            return _filterTypes?.FirstOrDefault(f => f.Id_Nullable?.Equals(id) ?? false);
        }
    }
}
