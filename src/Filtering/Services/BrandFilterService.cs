using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Filtering.Services
{
    /// <summary>
    /// Holds one shared option list for the whole process. The list is the one passed in or built
    /// here, and callers of GetTypes receive that same list rather than a copy.
    /// </summary>
    public static class BrandFilterService
    {
        private static List<FilterTypeBase> _filterTypes;

        /// <summary>
        /// Only the first row for each Display text is kept, so two brands with the same name
        /// become one option carrying the first row's PkId. Groups keep the order of first
        /// appearance, and [None] (Id -1) is always first.
        /// </summary>
        public static void SetTypes(List<procGetGeneralLookup> productTypes)
        {
            var tempItems = new List<FilterTypeBase>();

            // Add the [None] type which the user may optionally select
            tempItems.Add(new FilterTypeBase {Id = -1, Name = "[None]"});

            // Create a list of distinct types so that there are no duplicate filter items
            var types = productTypes.GroupBy(g => g.Display);

            // Iterate the distinct list - setting the display to the item name
            foreach (var type in types)
            {
                // A group is never empty, so this always yields a row.
                var item = type.FirstOrDefault();
                tempItems.Add(new FilterTypeBase { Id = item.PkId, Name = item.Display });
            }

            _filterTypes = tempItems;
        }


        /// <summary>
        /// Keeps the caller's list itself, so a later AddType also changes that list.
        /// </summary>
        public static void SetTypes(List<FilterTypeBase> productTypes)
        {
            _filterTypes = productTypes;
        }

        /// <summary>
        /// Add a type to the drop-down
        /// </summary>
        /// <param name="filterTypeBase">The filter type to add to the drop down</param>
        public static void AddType(FilterTypeBase filterTypeBase)
        {
            // Makes sure the list exists before the Add.
            GetTypes();
            _filterTypes.Add(filterTypeBase);
        }

        public static List<FilterTypeBase> GetTypes()
        {

            if (_filterTypes == null)
                _filterTypes = new List<FilterTypeBase>();


            return _filterTypes;
        }

        public static FilterTypeBase GetItem(long? id)
        {
            // Returns null if no list has been set yet. Entries whose Id_Nullable is null never
            // match.
            return _filterTypes?.FirstOrDefault(f => f.Id_Nullable?.Equals(id) ?? false);
        }
    }
}
