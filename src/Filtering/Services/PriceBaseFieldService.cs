/*
 * Supplies two pricing base fields, Catalog Price then Average Cost, each built from its
 * BaseFieldEnum value. The object initializer runs after the constructor, so these spaced labels
 * replace whatever Name the constructor set.
 */
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class PriceBaseFieldService
    {
        private static FilterTypeBase _averageCost;
        private static FilterTypeBase _catalogPrice;

        public PriceBaseFieldService()
        {
            _catalogPrice = new FilterTypeBase(BaseFieldEnum.CatalogPrice) { Name = "Catalog Price" };
            _averageCost = new FilterTypeBase(BaseFieldEnum.AverageCost) { Name = "Average Cost" };
        }

        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _catalogPrice,
                _averageCost
            };
        }
    }
}
