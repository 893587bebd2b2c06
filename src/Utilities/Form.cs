using System.Collections.Generic;

namespace EntityServices.Utilities
{
    /// <summary>
    /// One form's entry in a language file (Languages/&lt;code&gt;/data.json), as LanguageService
    /// reads it: the form's name and its controls' texts by control name.
    /// </summary>
    public class Form
    {
        public string Name { get; set; }
        public Dictionary<string, string> Labels { get; set; }
    }
}
