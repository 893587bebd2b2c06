/*
 * Holds header settings in memory; no JSON attributes are applied. Both constructors set the same
 * fixed interface version, name and company strings and an empty invoice. They copy the bypass
 * flag from the default settings at construction, so a later change to that setting doesn't reach
 * an existing instance.
 */
namespace EntityServices.Shift4Classes.Models
{
    public class Shift4HeaderInfo
    {
        /// <summary>
        /// Leaves AccessToken empty and GlobalTimeoutSeconds at 0 until a caller sets them.
        /// </summary>
        public Shift4HeaderInfo()
        {
            InterfaceVersion = "2.5";
            InterfaceName = "Sample Till";
            CompanyName = "Sample Till";
            AccessToken = string.Empty;
            Invoice = string.Empty;
            Shift4_BypassSslErrors = EntityDevSettings.Default.Shift4_BypassSslErrors;
        }

        public Shift4HeaderInfo(string accessToken, int timeoutSeconds)
        {
            InterfaceVersion = "2.5";
            InterfaceName = "Sample Till";
            CompanyName = "Sample Till";
            AccessToken = accessToken;
            Invoice = string.Empty;
            GlobalTimeoutSeconds = timeoutSeconds;
            Shift4_BypassSslErrors = EntityDevSettings.Default.Shift4_BypassSslErrors;
        }

        public string InterfaceVersion { get; set; }
        public string InterfaceName { get; set; }
        public string CompanyName { get; set; }
        public string AccessToken { get; set; }
        public string Invoice { get; set; }
        public int GlobalTimeoutSeconds { get; set; }
        public bool Shift4_BypassSslErrors { get; set; }
    }
}
