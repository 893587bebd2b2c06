/*
 * Holds result texts for card-terminal operations in a sealed class; each value equals its field
 * name except Busy ("Terminal Busy") and Timeout ("Connection Timeout").
 */
namespace EntityServices.Constants {
    public sealed class EConduitResultCodeConstants {
        public const string Approved = "Approved";

        public const string Busy = "Terminal Busy";

        public const string Cancelled = "Cancelled";

        public const string Declined = "Declined";

        public const string Error = "Error";

        public const string Success = "Success";

        public const string Timeout = "Connection Timeout";
    }
}
