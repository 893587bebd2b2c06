/*
 * Provides five logging levels, TRACE to ERROR, with Ids 1 to 5 in rising order. SetTypes must run
 * before GetTypes, because until then the fields are null and GetTypes returns a five-element list
 * of nulls.
 */
using System.Collections.Generic;

namespace EntityServices.Filtering.Services
{
    public static class LoggingLevelService
    {
        private static FilterTypeBase _trace;
        private static FilterTypeBase _debug;
        private static FilterTypeBase _info;
        private static FilterTypeBase _warn;
        private static FilterTypeBase _error;

        public static void SetTypes()
        {
            _trace = new FilterTypeBase { Id = 1, Name = "TRACE"};
            _debug = new FilterTypeBase { Id = 2, Name = "DEBUG" };
            _info = new FilterTypeBase { Id = 3, Name = "INFO" };
            _warn = new FilterTypeBase { Id = 4, Name = "WARN" };
            _error = new FilterTypeBase { Id = 5, Name = "ERROR" };
        }

        public static IEnumerable<FilterTypeBase> GetTypes()
        {
            return new List<FilterTypeBase>
            {
                _trace,
                _debug,
                _info,
                _warn,
                _error
            };
        }
    }
}
