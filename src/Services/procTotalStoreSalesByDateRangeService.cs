/*
 * Runs the dbo.procTotalStoreSalesByDateRange stored procedure for a company and an inventory
 * group id over a date range, filtered by transaction status, and returns the rows as
 * procTotalStoreSalesByDateRange entities. SearchBy is the one member that queries the database.
 * It checks the PersistenceManager's connection, acts only on a
 * procTotalStoreSalesByDateRangeSearchDTO, and adds five typed parameters with no row limit before
 * calling GetEntities inside a try. When any step before the result fails, the caller receives the
 * empty list created at the start.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procTotalStoreSalesByDateRangeService : IPersistenceService<procTotalStoreSalesByDateRange>, IDisposable
    {
        #region IDisposable

        /// <summary>
        /// The instance holds no fields, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion IDisposable


        #region IPersistenceService<procTotalStoreSalesByDateRange> Members

        public procTotalStoreSalesByDateRange GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTotalStoreSalesByDateRange> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This is the result for every path where the query does not complete; it is never
            // null.
            var procTotalStoreSalesByDateRangeList = new EntityList<procTotalStoreSalesByDateRange>();

            // This check is not inside the try, so an exception from it or from LogInfo
            // propagates.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return procTotalStoreSalesByDateRangeList;
            }

            try
            {
                // A null or non-matching searchParams skips the block without logging and returns
                // the empty list.
                if (searchParams is procTotalStoreSalesByDateRangeSearchDTO)
                {
                    var sparams = (searchParams as procTotalStoreSalesByDateRangeSearchDTO);

                    // Schema, procedure name, and the entity type used for each result row.
                    var storedProcQuery = new StoredProcRdbQuery("dbo", "procTotalStoreSalesByDateRange", typeof(RT2_5.Models.procTotalStoreSalesByDateRange));

                    var rdbCompanyCodeParameter = new RdbParameter("@pCompanyCode", DbType.Int64);
                    rdbCompanyCodeParameter.Value = sparams.CompanyCode;
                    storedProcQuery.Parameters.Add(rdbCompanyCodeParameter);

                    // The group id goes as Int64, the same width as the company code above.
                    var rdbInvGroupId = new RdbParameter("@pInvGroupId", DbType.Int64);
                    rdbInvGroupId.Value = sparams.InvGroupId;
                    storedProcQuery.Parameters.Add(rdbInvGroupId);

                    var rdbStartDateParameter = new RdbParameter("@pStartDate", System.Data.DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or parses it.
                    rdbStartDateParameter.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    storedProcQuery.Parameters.Add(rdbStartDateParameter);

                    var rdbEndDateParameter = new RdbParameter("@pEndDate", System.Data.DbType.DateTime);
                    rdbEndDateParameter.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    storedProcQuery.Parameters.Add(rdbEndDateParameter);

                    // AnsiString sends the status as non-Unicode text; no row-limit parameter
                    // follows.
                    var rdbTransactionStatusParameter = new RdbParameter("@pTransactionStatus", System.Data.DbType.AnsiString);
                    rdbTransactionStatusParameter.Value = sparams.TransactionStatus;
                    storedProcQuery.Parameters.Add(rdbTransactionStatusParameter);


                    // Reached only when GetEntities returns normally. If it throws, the empty list
                    // from the start is what the method returns.
                    procTotalStoreSalesByDateRangeList = manager.GetEntities<procTotalStoreSalesByDateRange>(storedProcQuery);
                }

            }
            catch (Exception exception)
            {
                // The exception is logged with empty strings for the three text arguments and then
                // swallowed, so callers see only an empty list.
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return procTotalStoreSalesByDateRangeList;
        }

        public EntityList<procTotalStoreSalesByDateRange> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTotalStoreSalesByDateRange> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }
        #endregion IPersistenceService<procTotalStoreSalesByDateRange> Members
    }
}
