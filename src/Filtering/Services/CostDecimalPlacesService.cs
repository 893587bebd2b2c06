/*
 * Supplies three fixed choices for cost precision, where Id is the number of decimal places and
 * Name is a dollar pattern with that many zeros. The constructor fills static fields, so each new
 * instance replaces the objects that all instances return.
 */
using System.Collections.Generic;

namespace EntityServices.Filtering.Services
{
    public class  CostDecimalPlacesService
    {
        private static FilterTypeBase _twoDecimals;
        private static FilterTypeBase _threeDecimals;
        private static FilterTypeBase _fourDecimals;
        
        public CostDecimalPlacesService()
        {
            _twoDecimals = new FilterTypeBase { Id = 2, Name = "$0.00"};
            _threeDecimals = new FilterTypeBase { Id = 3, Name = "$0.000"};
            _fourDecimals = new FilterTypeBase { Id = 4, Name = "$0.0000"};
        }
      
        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _twoDecimals,
                _threeDecimals,
                _fourDecimals
            };
        }

    }
}
