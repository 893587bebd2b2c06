using System.Collections.Generic;

namespace RT2_5.Models.Models
{
    /// <summary>The filter of one pivot field: its filter values (as text, included or excluded) and its summary bounds.</summary>
    public class LayoutFilterField
    {
        public string FieldName { get; set; }
        public string FilterValuesType { get; set; }
        public List<string> FilterValues { get; set; } = new List<string>();
        public List<LayoutFilterSummaryFilter> SummaryFilter { get; set; } = new List<LayoutFilterSummaryFilter>();
    }
}
