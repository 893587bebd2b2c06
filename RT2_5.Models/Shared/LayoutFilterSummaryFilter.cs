namespace RT2_5.Models.Models
{
    /// <summary>One summary bound of a pivot field's filter: its name (StartValue, EndValue), the value's type name and the value as text.</summary>
    public class LayoutFilterSummaryFilter
    {
        public string name { get; set; }
        public string type { get; set; }
        public string value { get; set; }
    }
}
