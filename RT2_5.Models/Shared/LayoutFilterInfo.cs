using System.Collections.Generic;

namespace RT2_5.Models.Models
{
    /// <summary>The filters of a saved pivot layout (kept as JSON in Layout.FilterInfo).</summary>
    public class LayoutFilterInfo
    {
        public string ActiveFilterString { get; set; }
        public List<LayoutFilterField> Fields { get; set; } = new List<LayoutFilterField>();
    }
}
