/*
 * Builds SO_WithDepositPrefEnum choices with the FilterTypeBase enum constructor and returns
 * AllowItemRemoval then BlockItemRemoval. Each constructor call replaces the static fields shared
 * by all instances, and GetTypes returns a new two-item list on each call.
 */
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class SOWithDepositPrefService
    {
        private static FilterTypeBase _allowItemRemoval;
        private static FilterTypeBase _blockItemRemoval;
        private static FilterTypeBase _addNegativeItem;

        public SOWithDepositPrefService()
        {
            _allowItemRemoval = new FilterTypeBase(SO_WithDepositPrefEnum.AllowItemRemoval);
            _blockItemRemoval = new FilterTypeBase(SO_WithDepositPrefEnum.BlockItemRemoval);
            _addNegativeItem = new FilterTypeBase(SO_WithDepositPrefEnum.BlockItemRemoval);
        }

        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _allowItemRemoval,
                _blockItemRemoval
            };
        }

    }
}
