using System;
using System.Diagnostics;

namespace EntityServices
{
    /// <summary>
    /// This allows you to log timing events with a predictable format so that log file reporting can parse it easily.
    /// </summary>
    public static class LogLineUtil
    {
        /// <summary>
        /// Format is "{message} Total Milliseconds: {n}", using the current culture's decimal
        /// separator.
        /// </summary>
        public static string Timing(string message, double milliseconds)
        { return string.Format("{0} Total Milliseconds: {1}", message, milliseconds); }
        public static string Timing(string message, TimeSpan timeSpan)
        { return Timing(message, timeSpan.TotalMilliseconds); }
        /// <summary>
        /// Default value for resetStopwatch is true.
        /// </summary>
        public static string Timing(string message, ref Stopwatch stopwatch, bool resetStopwatch = true)
        {
            // Stopping first freezes Elapsed so the logged value excludes time spent formatting;
            // when resetStopwatch is false the stopwatch stays stopped afterwards.
            stopwatch.Stop();

            string strReturn = Timing(message, stopwatch.Elapsed);

            // Restart zeroes and starts again, so consecutive calls log back-to-back intervals.
            if (resetStopwatch)
                stopwatch.Restart();

            return strReturn;
        }
    }
}
