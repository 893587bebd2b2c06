/*
 * Supplies three SO_InventoryActionEnum choices, DeductOnComplete, AllocateOnStart and
 * FillRequestOutOfStock, with Ids 0, 1 and 2 set by hand and names from Enum.GetName. The
 * constructor writes static fields, so creating any instance resets the objects that every
 * instance returns.
 */
using EntityServices.Enums;
using RT2_5.Models;
using System;
using System.Collections.Generic;

namespace EntityServices.Filtering.Services
{
    public class SO_InventoryActionService
    {
        private static FilterTypeBase _deductOnComplete;
        private static FilterTypeBase _allocateOnStart;
        private static FilterTypeBase _fillRequestOutOfStock;

        public SO_InventoryActionService()
        {
            _deductOnComplete = new FilterTypeBase
            {
                Id = 0,
                Name = Enum.GetName(typeof(SO_InventoryActionEnum), SO_InventoryActionEnum.DeductOnComplete)
            };
            _allocateOnStart = new FilterTypeBase()
            {
                Id = 1,
                Name = Enum.GetName(typeof(SO_InventoryActionEnum), SO_InventoryActionEnum.AllocateOnStart)
            };
            _fillRequestOutOfStock = new FilterTypeBase()
            {
                Id = 2,
                Name = Enum.GetName(typeof(SO_InventoryActionEnum), SO_InventoryActionEnum.FillRequestOutOfStock)
            };
        }

        /// <summary>
        /// Returns a fresh list on each call in Id order, so a caller can change it without
        /// affecting later calls.
        /// </summary>
        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _deductOnComplete,
               _allocateOnStart,
                _fillRequestOutOfStock
            };
        }
    }
}
