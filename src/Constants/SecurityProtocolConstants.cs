/*
 * Three TLS version labels with spaces, which do not match the framework's SecurityProtocolType
 * member names.
 */
namespace EntityServices.Constants
{
    public class SecurityProtocolConstants
    {
        public const string TLS1DOT0 = "TLS 1.0";
        public const string TLS1DOT1 = "TLS 1.1";
        public const string TLS1DOT2 = "TLS 1.2";
    }
}
