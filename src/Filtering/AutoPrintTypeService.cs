using System.Collections.Generic;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The print actions offered for documents: the full list, and the lite list used for pick
    /// tickets. The calling program sets both.
    /// </summary>
    public class AutoPrintTypeService
    {
        private static List<FilterTypeBase> _filterTypes = new List<FilterTypeBase>();
        private static List<FilterTypeBase> _filterTypesLite = new List<FilterTypeBase>();

        public static void SetFilterTypes(List<FilterTypeBase> filterTypes, List<FilterTypeBase> filterTypesLite)
        {
            _filterTypes = filterTypes ?? new List<FilterTypeBase>();
            _filterTypesLite = filterTypesLite ?? new List<FilterTypeBase>();
        }

        public IEnumerable<FilterTypeBase> GetFilterTypes() => _filterTypes;
        public IEnumerable<FilterTypeBase> GetFilterTypes_Lite() => _filterTypesLite;
    }
}
