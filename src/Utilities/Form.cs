namespace EntityServices.Utilities
{
    /// <summary>
    /// One form's entry in a language file (Languages/&lt;code&gt;/data.json), as LanguageService
    /// reads it.
    /// </summary>
    public class Form
    {
    }
}
