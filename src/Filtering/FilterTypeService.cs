/*
 * Defines eight match modes with fixed ids 1 to 8 and groups them into three lists for the
 * converters. Entries are created per service instance, so the lists from one instance share entry
 * objects while different instances do not.
 */
using System.Collections.Generic;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The ways a text or date criterion is matched, offered by the filter converters.
    /// </summary>
    public class FilterTypeService
    {
        /// <summary>
        /// Ids are fixed per mode, not per list: Between keeps Id 8 even though it appears only in
        /// the date list.
        /// </summary>
        public FilterTypeBase StartsWith { get; } = new FilterTypeBase { Id = 1, Name = "Starts With" };
        public FilterTypeBase Contains { get; } = new FilterTypeBase { Id = 2, Name = "Contains" };
        public FilterTypeBase EndsWith { get; } = new FilterTypeBase { Id = 3, Name = "Ends With" };
        public FilterTypeBase Exact { get; } = new FilterTypeBase { Id = 4, Name = "Exact" };
        public FilterTypeBase NotEqual { get; } = new FilterTypeBase { Id = 5, Name = "Not Equal" };
        public FilterTypeBase GreaterThan { get; } = new FilterTypeBase { Id = 6, Name = "Greater Than" };
        public FilterTypeBase LessThan { get; } = new FilterTypeBase { Id = 7, Name = "Less Than" };
        public FilterTypeBase Between { get; } = new FilterTypeBase { Id = 8, Name = "Between" };

        /// <summary>
        /// The extended list differs from the plain one only by adding NotEqual (Id 5). The date
        /// list drops the text-position modes and adds GreaterThan, LessThan and Between.
        /// </summary>
        public IEnumerable<FilterTypeBase> GetStringTypes() => new List<FilterTypeBase> { StartsWith, Contains, EndsWith, Exact };
        public IEnumerable<FilterTypeBase> GetStringExtTypes() => new List<FilterTypeBase> { StartsWith, Contains, EndsWith, Exact, NotEqual };
        public IEnumerable<FilterTypeBase> GetDateTypes() => new List<FilterTypeBase> { Exact, GreaterThan, LessThan, Between };
    }
}
