namespace RT2_5.Models.Models
{
    /// <summary>One grid column or pivot field of a saved layout: where it stands, its width, whether it shows and how it sorts.</summary>
    public class LayoutFieldInfo
    {
        public string Name { get; set; }
        public string Area { get; set; }
        public int AreaIndex { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        /// <summary>Null for a field that is not sorted.</summary>
        public bool? SortAscending { get; set; }
    }
}
