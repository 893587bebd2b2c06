/*
 * Supplies five price level choices with Ids 1 to 5, each named with the matching PriceLevelEnum
 * member name from Enum.GetName. The Ids are set here by hand, so Id n pairs with PriceLevel n
 * whatever the enum's numeric values are. Every constructor call refills the static fields, so all
 * instances hand out the objects from the latest call.
 */
using System;
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class PriceLevelService
    {
        private static FilterTypeBase _priceLevel1;
        private static FilterTypeBase _priceLevel2;
        private static FilterTypeBase _priceLevel3;
        private static FilterTypeBase _priceLevel4;
        private static FilterTypeBase _priceLevel5;

        public PriceLevelService()
        {
            _priceLevel1 = new FilterTypeBase
            {
                Id = 1,
                Name = Enum.GetName(typeof(PriceLevelEnum), PriceLevelEnum.PriceLevel1)
            };
            _priceLevel2 = new FilterTypeBase()
            {
                Id = 2,
                Name = Enum.GetName(typeof(PriceLevelEnum), PriceLevelEnum.PriceLevel2)
            };
            _priceLevel3 = new FilterTypeBase()
            {
                Id = 3,
                Name = Enum.GetName(typeof(PriceLevelEnum), PriceLevelEnum.PriceLevel3)
            };
            _priceLevel4 = new FilterTypeBase()
            {
                Id = 4,
                Name = Enum.GetName(typeof(PriceLevelEnum), PriceLevelEnum.PriceLevel4)
            };
            _priceLevel5 = new FilterTypeBase()
            {
                Id = 5,
                Name = Enum.GetName(typeof(PriceLevelEnum), PriceLevelEnum.PriceLevel5)
            };
        }

        /// <summary>
        /// Builds a fresh list on each call in level order 1 to 5. Adding or removing entries does
        /// not affect other callers, though the items themselves are shared.
        /// </summary>
        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _priceLevel1,
                _priceLevel2,
                _priceLevel3,
                _priceLevel4,
                _priceLevel5
            };
        }
    }
}
