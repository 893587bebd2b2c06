namespace RT2_5.Models.Extensions
{
    /// <summary>Constants shared by the services' signatures.</summary>
    public static class MiscConstants
    {
        /// <summary>The logging level a call uses when the caller names none.</summary>
        public const string DefaultLogLevel = "INFO";
    }
}
