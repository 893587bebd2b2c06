using System;
using System.Collections.Generic;

namespace RT2_5.Models.Unmapped
{
    /// <summary>A product's primary vendors as the views hand them over: a JSON object whose List holds the vendor names.</summary>
    [Serializable]
    public class PrimaryVendorsList
    {
        public List<string> List { get; set; } = new List<string>();
    }
}
