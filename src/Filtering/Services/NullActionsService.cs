/*
 * Supplies the three NullActionEnum choices IGNORE, WARN and BLOCK as FilterTypeBase items, with
 * Ids 0 to 2 and names from Enum.GetName. Each construction rebuilds the static fields, so all
 * instances share the objects made by the latest constructor call.
 */
using System;
using System.Collections.Generic;
using EntityServices.Enums;

namespace EntityServices.Filtering.Services
{
    public class NullActionsService
    {
        private static FilterTypeBase _ignore;
        private static FilterTypeBase _warn;
        private static FilterTypeBase _block;

        public NullActionsService()
        {
            _ignore = new FilterTypeBase
            {
                Id = 0,
                Name = Enum.GetName(typeof(NullActionEnum), NullActionEnum.IGNORE)
            };
            _warn = new FilterTypeBase()
            {
                Id = 1,
                Name = Enum.GetName(typeof(NullActionEnum), NullActionEnum.WARN)
            };
            _block = new FilterTypeBase()
            {
                Id = 2,
                Name = Enum.GetName(typeof(NullActionEnum), NullActionEnum.BLOCK)
            };
        }

        /// <summary>
        /// Returns a fresh list on each call, ordered by Id.
        /// </summary>
        public IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _ignore,
                _warn,
                _block
            };
        }
    }
}
