namespace RT2_5.Models.Utilities
{
    /// <summary>Comparisons of text fields as the product compares them.</summary>
    public static class StringExtensions
    {
        /// <summary>Equal when both are null, or both are text that matches ignoring case and surrounding blanks: " abc" equals "ABC".</summary>
        public static bool IsEqual(this string value1, string value2)
        {
            if (value1 == null && value2 == null) return true;
            if (value1 == null || value2 == null) return false;
            return string.Equals(value1.Trim(), value2.Trim(), System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
