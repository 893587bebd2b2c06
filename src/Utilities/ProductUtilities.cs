/*
 * Finds unused numeric SKUs. It loads every viewSkuList row, groups the rows by numeric SKU, and
 * scans upward from a start value for numbers that are not present. Step timings and counts are
 * collected into one string, which is written as a trace at the end, including after an exception.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace EntityServices.Utilities
{
    public static class ProductUtilities
    {

        /// <summary>
        /// Scans from startVal up to, but not including, startVal + maxStep and stops once
        /// maxOpenCount free numbers are found. Example: startVal 1000, maxStep 5, maxOpenCount 2,
        /// with 1000 and 1002 taken, returns 1001 and 1003.
        /// </summary>
        public static List<long> GetNextOpenSkus(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreinfo, int startVal, int maxStep, int maxOpenCount = 1)
        {
            List<long> skusFree = new List<long>();

            var stopWatchTotal = Stopwatch.StartNew();
            var stopWatchStep = Stopwatch.StartNew();
            string logString = "Logging:";
            int countExists = 0;
            int countOpen = 0;
            bool openLimitReached = false;
            try
            {
                // If maxStep is zero or less the loop never runs and an empty list is returned.
                int SkuEndVal = startVal + maxStep;

                RdbQuery query = new RdbQuery(typeof(viewSkuList));
                // Loads the whole view rather than only the scanned range, so the cost grows with
                // the total number of SKUs.
                EntityList<viewSkuList> result = manager.GetEntities<viewSkuList>(query, strategy);

                logString += LogLineUtil.Timing($"{Environment.NewLine}Get Entities", ref stopWatchStep);


                var entityDictionary = result.GroupBy(g => g.SkuAsNumeric)
                             .ToDictionary(x => x.Key, y => y.Count());

                logString += LogLineUtil.Timing($"{Environment.NewLine}Build Dictionary", ref stopWatchStep);


                for (int currentSku = startVal; currentSku < SkuEndVal; currentSku++)
                {
                    // Only the presence of a key matters here; the per-key count is not read.
                    if (entityDictionary.ContainsKey(currentSku))
                    {
                        countExists++;
                        continue;    
                    }
                    skusFree.Add(currentSku);
                    countOpen++;
                    // With maxOpenCount zero or less, the first free number is still added before
                    // this check stops the scan.
                    if (countOpen >= maxOpenCount)
                    {
                        openLimitReached = true;
                        break;
                        
                    }
                }

                // The cycle timing is added only when the range ran out before the open limit was
                // reached.
                if (!openLimitReached)
                {
                    logString += LogLineUtil.Timing($"{Environment.NewLine}Cyle Results", ref stopWatchStep, false);
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreinfo, false);
                logString += $"{Environment.NewLine}Exception: {e.Message}";
            }


            // Reached after an exception too, so the trace still records the counts, the exception
            // message and the total time.
            stopWatchStep.Stop();

            logString += $"{Environment.NewLine}Count Exists: {countExists}";
            logString += $"{Environment.NewLine}Count Open: {countOpen}";
            logString += LogLineUtil.Timing($"{Environment.NewLine}Full Process", ref stopWatchTotal, false);

            logger.LogTrace("SkuListTest", logString, exCoreinfo.LoggingLevel);

            return skusFree;
        }
    }
}
