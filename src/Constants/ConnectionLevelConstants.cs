/*
 * Three connection states; LAN_ONLY's value has a space, "LAN ONLY", not an underscore.
 */
namespace EntityServices.Constants {
    public class ConnectionLevelConstants {
        public const string ONLINE = "ONLINE";
        public const string LAN_ONLY = "LAN ONLY";
        public const string OFFLINE = "OFFLINE";
    }
}
