/*
 * Logs a warning with the return code and message when an Api2Cart response reports failure,
 * swallowing any exception so error recording never interrupts the caller.
 */
using RT2_5.Models.Interfaces;
using RT2_5.Models.Api2Cart_v1_1.Json;

namespace EntityServices.Api2Cart_v1_1 {
    public static class a2cError_v1_1 {

        public static void RecordError(response response, ILoggingService logger, string loggingLevel) {
            try {
                if (response.return_code != 0) { // 0 indicates success
                    logger.LogWarning(string.Format("Api2Cart Error: {0}, {1}", response.return_code, response.return_message), loggingLevel);
                }
            } catch { }
        }
    }
}
