/*
 * Offers the four DiscountUIEnum choices as FilterTypeBase items, each named with its enum member
 * name through Enum.GetName. The Ids are written here by hand, -1 for None through 2 for
 * SelectOnSales, and are not taken from the enum's numeric values. The fields are static but
 * filled by the constructor, so each new instance replaces the shared objects.
 */
using System;
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class DiscountUIService
    {
        private static FilterTypeBase _none;
        private static FilterTypeBase _advanced;
        private static FilterTypeBase _simple;
        private static FilterTypeBase _selectOnSales;

        public DiscountUIService()
        {
            _none = new FilterTypeBase
            {
                Id = -1,
                Name = Enum.GetName(typeof(DiscountUIEnum), DiscountUIEnum.None)
            };
            _advanced = new FilterTypeBase()
            {
                Id = 0,
                Name = Enum.GetName(typeof(DiscountUIEnum), DiscountUIEnum.Advanced)
            };
            _simple = new FilterTypeBase()
            {
                Id = 1,
                Name = Enum.GetName(typeof(DiscountUIEnum), DiscountUIEnum.Simple)
            };
            _selectOnSales = new FilterTypeBase()
            {
                Id = 2,
                Name = Enum.GetName(typeof(DiscountUIEnum), DiscountUIEnum.SelectOnSales)
            };
        }

        /// <summary>
        /// Returns a new list on each call in the order None, Advanced, Simple, SelectOnSales.
        /// Callers may change the list, but the items in it are shared.
        /// </summary>
        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _none,
                _advanced,
                _simple,
                _selectOnSales
            };
        }
    }
}
