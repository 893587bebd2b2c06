/*
 * Keeps one shared list of product status choices, built from an IdeaBlade EntityList of
 * ProductStatus entities or taken as given. GetDefault adds a CORE fallback to the default search
 * the other filter services use. Each lookup by name upper-cases Name, so names must not be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace EntityServices.Filtering.Services
{
    public static class ProductStatusFilterService
    {
        private static List<FilterTypeBase> _filterTypes;

        /// <summary>
        /// Copies Id and Name in the entity list's own order, with no [None] entry and no sorting.
        /// The new list replaces the old one only once it is complete.
        /// </summary>
        public static void SetTypes(EntityList<ProductStatus> productTypes)
        {
            var tempItems = new List<FilterTypeBase>();

            foreach (var type in productTypes)
            {
                tempItems.Add(new FilterTypeBase { Id = type.Id, Name = type.Name });
            }

            _filterTypes = tempItems;
        }


        public static void SetTypes(List<FilterTypeBase> productTypes)
        {
            _filterTypes = productTypes;
        }

        public static List<FilterTypeBase> GetTypes()
        {

            if (_filterTypes == null)
                _filterTypes = new List<FilterTypeBase>();


            return _filterTypes;
        }

        /// <summary>
        /// Searches for [DEFAULT], then DEFAULT, then CORE, then takes the first item. For example,
        /// names Legacy and Core give Core, names Legacy and Retired give Legacy, and an empty list
        /// gives null.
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

            // Revert to CORE if there is no DEFAULT here
            if (filterTypeBase == null)
                filterTypeBase = _filterTypes.FirstOrDefault(f => f.Name.ToUpper().Equals("CORE"));

            // Attempt to find any item if default item not found
            if (filterTypeBase == null)
                filterTypeBase = _filterTypes.FirstOrDefault();

            return filterTypeBase;
        }

        public static FilterTypeBase GetItem(long? id)
        {
            return _filterTypes?.FirstOrDefault(f => f.Id_Nullable?.Equals(id) ?? false);
        }
    }
}
