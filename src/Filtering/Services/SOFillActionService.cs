/*
 * Supplies two SOFillActionEnum choices, NoAction with Id 0 and FillRequest with Id 2, named
 * through Enum.GetName. Id 1 is not used here, so code that maps Ids to choices cannot assume they
 * are consecutive.
 */
using System;
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class SOFillActionService
    {
        private static FilterTypeBase _noAction;
        private static FilterTypeBase _fillRequest;

        public SOFillActionService()
        {
            _noAction = new FilterTypeBase
            {
                Id = 0,
                Name = Enum.GetName(typeof(SOFillActionEnum), SOFillActionEnum.NoAction)
            };
            _fillRequest = new FilterTypeBase()
            {
                Id = 2,
                Name = Enum.GetName(typeof(SOFillActionEnum), SOFillActionEnum.FillRequest)
            };
        }

        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _noAction,
                _fillRequest
            };
        }
    }
}
