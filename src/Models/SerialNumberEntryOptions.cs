/*
 * Holds the settings for serial number entry: the icon passed to the constructor, a document type
 * string, and flags that start by allowing save and skip without prompting.
 */
using System.Drawing;

namespace EntityServices.Models {
    public class SerialNumberEntryOptions {
        public SerialNumberEntryOptions(Icon icon) {
            Icon = icon;
            AllowSave = true;
        }

        public Icon Icon { get; set; }
        public string DocTypeString { get; set; }
        public bool AllowSave { get; set; }
        public bool AllowSkipEntry { get; set; } = true;
        public bool PromptToEnter { get; set; } = false;
    }
}
