/*
 * Five uppercase logging level names; declared from TRACE to ERROR, but as strings they carry no
 * rank.
 */
namespace EntityServices.Constants
{
    public class LoggingLevelConstants
    {
        public const string TRACE = "TRACE";

        public const string DEBUG = "DEBUG";

        public const string INFO = "INFO";

        public const string WARN = "WARN";

        public const string ERROR = "ERROR";
    }
}
