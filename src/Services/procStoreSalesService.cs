/*
 * Runs the procStoreSales stored procedure and returns its rows as procStoreSales entities through
 * the IPersistenceService contract. SearchBy builds the call from a procStoreSalesSearchDTO with
 * four parameters: company code, start date, end date and transaction status, and no inventory
 * group or top count. ToEntityList and ToEntityListPaged run a query the caller supplies. Each
 * list method checks the manager's connection first, and a disconnect or a caught exception ends
 * in an empty list, so callers cannot tell failure from a search with no rows.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;
using System.Reflection;

namespace EntityServices.Services
{
    /// <summary>
    /// Stateless: it keeps no fields, so every call depends only on its arguments.
    /// </summary>
    public class procStoreSalesService : IPersistenceService<procStoreSales>
    {
        /// <summary>
        /// No fields and nothing opened by the class itself, so Dispose has no work to do.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procStoreSales Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procStoreSales&gt;.</returns>
        public EntityList<procStoreSales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Made first so that every exit path, including the catch, returns a list rather than
            // null.
            EntityList<procStoreSales> retList = new EntityList<procStoreSales>();

            // While disconnected the method stops here, before any query object is built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }

            try
            {
                // A null searchParams or a DTO of another type fails this test, so no query runs
                // and the empty list is returned without a log entry.
                if (searchParams is procStoreSalesSearchDTO)
                {
                    // IdeaBlade query to the procStoreSales store proc.
                    var sparams = searchParams as procStoreSalesSearchDTO;
                    // The procedure name and the entity type together decide what runs on the
                    // database and what type each row becomes.
                    var query = new StoredProcRdbQuery("dbo", "procStoreSales", typeof(procStoreSales));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // Passed as Int64 exactly as the DTO holds it; no range check is made here.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);

                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, and milliseconds are
                    // not sent.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // Trimmed the same way as the start date, so both ends of the range reach the
                    // procedure at the same precision.
                    param4.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    query.Parameters.Add(param4);

                    // Transaction Status
                    RdbParameter param5 = new RdbParameter("@pTransactionStatus", DbType.AnsiString);
                    // AnsiString sends the status as a non-Unicode string.
                    param5.Value = sparams.TransactionStatus;
                    query.Parameters.Add(param5);

                    // retList changes only if this call returns; when it throws, the empty list
                    // created at the top is returned.
                    retList = manager.GetEntities<procStoreSales>(query);
                }
            }
            catch (Exception e)
            {
                // Reflection gives the running method's name so the log entry can record SearchBy.
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged and not rethrown, so control falls to the return below
                // with the empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procStoreSalesService.cs", 70);
            }
            return retList;
        }

        /// <summary>
        /// Every Id gives null, so callers must handle a null result.
        /// </summary>
        public procStoreSales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a query the caller already built, with the caller's QueryStrategy, instead of one
        /// built from a DTO.
        /// </summary>
        public EntityList<procStoreSales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreSales>();
            }
            try
            {
                // Any exception from the fetch is caught below rather than reaching the caller.
                return PmUtilities.GetEntities<procStoreSales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Only reached after a logged exception; a new empty list is returned.
            return new EntityList<procStoreSales>();
        }

        /// <summary>
        /// Mirrors ToEntityList for paged queries, with the same connection check and empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<procStoreSales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreSales>();
            }
            try
            {
                // GetPages runs the PagedRdbQuery with the given strategy.
                return PmUtilities.GetPages<procStoreSales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStoreSales>();
        }
    }
}
