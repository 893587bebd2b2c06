using System.Collections.Generic;

namespace RT2_5.Models.Models
{
    /// <summary>The fields of a saved layout (kept as JSON in Layout.LayoutJson).</summary>
    public class LayoutFieldInfoList
    {
        public List<LayoutFieldInfo> LayoutFieldInfo { get; set; } = new List<LayoutFieldInfo>();
    }
}
