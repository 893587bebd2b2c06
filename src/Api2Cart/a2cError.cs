/*
 * Turns a nonzero return_code on a parsed API response into a logged warning that carries the code
 * and its message. Shared by the other Api2Cart calls.
 */
using EntityServices.Api2Cart.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart
{
    public class a2cError
    {
        public const string ErrorPrefix = "Error: ";

        public static void RecordError(response response, ILoggingService logger, string loggingLevel)
        {
            // Any exception while checking or logging is swallowed, including one raised by a null
            // response, so this never interrupts the caller.
            try
            {
                if (response.return_code != 0)
                {
                    string message = string.Format("Api2Cart Error: {0}, {1}", response.return_code, response.return_message);
                    logger.LogWarning(message, loggingLevel);
                }
            }
            catch { }
        }
        public a2cError() { }
    }
}
