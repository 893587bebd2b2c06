/*
 * Holds a workstation's Shift4 connection settings: base URL, access token, port, enabled flag and
 * retry delay, built either from explicit values or from a DataCapSettings record.
 */
using RT2_5.Models;

namespace EntityServices.Shift4Classes
{
    public class Shift4WkstSettingsViewModel
    {
        public Shift4WkstSettingsViewModel(string urlBase, string accessToken, long utgPort)
        {
            this.UrlBase = urlBase;
            this.AccessToken = accessToken;
            UtgPort = utgPort;
            // Settings built from explicit values always start enabled.
            Enabled = true;
            // Both constructors default the retry delay to 5 seconds.
            SecondsToWaitToRetry = 5;
        }

        public Shift4WkstSettingsViewModel(DataCapSettings epsSettings, string accessToken)
        {
            // Server1 becomes the base URL and IpPort the port, while Enabled is the inverse of
            // Inactive.
            this.UrlBase = epsSettings.Server1;
            this.AccessToken = accessToken;
            UtgPort = epsSettings.IpPort;
            Enabled = !epsSettings.Inactive;
            SecondsToWaitToRetry = 5;
        }

        #region Properties

        public string UrlBase { get; set; }

        public string AccessToken { get; set; }

        public long UtgPort { get; set; }

        public bool Enabled { get; set; }

        public int SecondsToWaitToRetry { get; set; }
        #endregion
    }
}
