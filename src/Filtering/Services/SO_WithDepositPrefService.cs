/*
 * Supplies SO_WithDepositPrefEnum choices with Ids 0 to 2 set by hand and Names taken from
 * Enum.GetName. Unlike SOWithDepositPrefService, which relies on the FilterTypeBase enum
 * constructor, this class sets Id and Name explicitly.
 */
using EntityServices.Enums;
using System;
using System.Collections.Generic;

namespace EntityServices.Filtering.Services
{
    public class SO_WithDepositPrefService
    {
        private static FilterTypeBase _allowItemRemoval;
        private static FilterTypeBase _blockItemRemoval;
        private static FilterTypeBase _addNegativeItem;

        public SO_WithDepositPrefService()
        {
            _allowItemRemoval = new FilterTypeBase
            {
                Id = 0,
                Name = Enum.GetName(typeof(SO_WithDepositPrefEnum), SO_WithDepositPrefEnum.AllowItemRemoval)
            };

            _blockItemRemoval = new FilterTypeBase
            {
                Id = 1,
                Name = Enum.GetName(typeof(SO_WithDepositPrefEnum), SO_WithDepositPrefEnum.BlockItemRemoval)
            };

            _addNegativeItem = new FilterTypeBase
            {
                Id = 2,
                Name = Enum.GetName(typeof(SO_WithDepositPrefEnum), SO_WithDepositPrefEnum.AddNegativeItem)
            };
        }

        /// <summary>
        /// Returns a new two-item list on each call, AllowItemRemoval (Id 0) then BlockItemRemoval
        /// (Id 1).
        /// </summary>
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
