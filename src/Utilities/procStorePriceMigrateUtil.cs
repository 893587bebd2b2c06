/*
 * Runs one batch of a database-side store price migration through two stored procedures. One
 * reports how many rows remain; the other processes up to batchSize rows and returns create and
 * update counts. MigrateStorePrices returns true only when rows remained and the batch returned a
 * result row, so a caller can loop until it returns false. Errors at any step are logged and end
 * in false.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Data;
using System.Linq;

namespace EntityServices.Utilities
{
    public static class procStorePriceMigrateUtil
    {
        public static bool MigrateStorePrices(PersistenceManager manager, int batchSize, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            bool runAgain = false;
            try
            {
                // A count of 0, an empty result or a failed count query all skip the batch and
                // return false, so a failing count stops the caller's loop.
                int unmigratedCount = GetUnmigratedCount(manager, logger, strategy, exCoreInfo);
                if (unmigratedCount > 0)
                {
                    runAgain = RunMigrateBatch(manager, batchSize, logger, strategy, exCoreInfo);
                }
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }
            return runAgain;
        }

        private static int GetUnmigratedCount(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            int retVal = 0;
            try
            {
                StoredProcRdbQuery unmigratedCountQuery =
                    new StoredProcRdbQuery("dbo", "procStorePriceMigrateCount", typeof(procStorePriceMigrateCount));
                var firstResult = PmUtilities.GetEntities<procStorePriceMigrateCount>(manager, unmigratedCountQuery, strategy)?.FirstOrDefault();
                retVal = firstResult?.UnmigratedCount ?? 0;
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }
            return retVal;
        }

        private static bool RunMigrateBatch(PersistenceManager manager, int batchSize, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            bool resultRunAgain = false;
            try
            {
                StoredProcRdbQuery migratePriceQuery = new StoredProcRdbQuery("dbo", "procStorePriceMigrateProcess", typeof(procStorePriceMigrateProcess));
                // The batch size goes to the procedure's @processCount parameter; how many rows
                // one batch handles is decided by the procedure.
                RdbParameter batchSizeParameter = new RdbParameter("@processCount", DbType.Int32);
                batchSizeParameter.Value = batchSize;
                migratePriceQuery.Parameters.Add(batchSizeParameter);
                var entities = PmUtilities.GetEntities<procStorePriceMigrateProcess>(manager, migratePriceQuery, strategy);

                // Run-again depends only on the procedure returning any row, not on the counts it
                // reports.
                resultRunAgain = entities?.Count > 0;

                // Only the first row's create and update counts are logged; with no rows both log
                // as empty.
                var resultCreate = entities?.FirstOrDefault()?.CountCreate;
                var resultUpdate = entities?.FirstOrDefault()?.CountUpdate;
                logger.LogTrace(nameof(StorePriceInfo), $"Migrate Result, Create: {resultCreate}, Update: {resultUpdate}", exCoreInfo.LoggingLevel);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, exCoreInfo);
            }
            return resultRunAgain;
        }

    }
}
