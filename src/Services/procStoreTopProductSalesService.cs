/*
 * Runs the procStoreTopProductSales stored procedure and returns its rows as
 * procStoreTopProductSales entities through the IPersistenceService contract. SearchBy builds the
 * call from a procStoreTopProductSalesSearchDTO with six parameters: company code, inventory group
 * id, start date, end date, the Top value and transaction status. ToEntityList and
 * ToEntityListPaged run a query the caller supplies instead. Each list method checks the manager's
 * connection first, and a disconnect or any caught exception gives an empty list, so callers see
 * failure the same way as a search with no rows. GetById has no lookup and returns null.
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
    /// Holds no fields, so instances share nothing and every call works only from its arguments.
    /// </summary>
    public class procStoreTopProductSalesService : IPersistenceService<procStoreTopProductSales>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procStoreTopProductSales Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procStoreTopProductSales&gt;.</returns>
        public EntityList<procStoreTopProductSales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Built before any check so that every return, the catch path included, yields a list
            // and not null.
            EntityList<procStoreTopProductSales> retList = new EntityList<procStoreTopProductSales>();

            // When the manager is not connected, no query object is built and no procedure call is
            // made.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }

            try
            {
                // The is test fails for null and for any other DTO type, so such input returns the
                // empty list without running a query or logging anything.
                if (searchParams is procStoreTopProductSalesSearchDTO)
                {
                    // IdeaBlade query to the procStoreTopProductSales store proc.
                    var sparams = searchParams as procStoreTopProductSalesSearchDTO;
                    // The schema and procedure name pick what runs, and the entity type sets what
                    // each result row is built into.
                    var query = new StoredProcRdbQuery("dbo", "procStoreTopProductSales", typeof(procStoreTopProductSales));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // The DTO's company code goes in unchanged as a 64-bit integer, with no check
                    // on its value.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);

                    // This procedure also takes the inventory group id, sent unchecked as Int64.
                    RdbParameter param1 = new RdbParameter("@pInvGroupId", DbType.Int64);
                    param1.Value = sparams.InvGroupId;
                    query.Parameters.Add(param1);

                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // The DateTime value is passed cut to whole seconds, so no text form or culture is
                    // involved.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // Trimmed like the start date, so both bounds of the range have the same
                    // precision.
                    param4.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    query.Parameters.Add(param4);

                    // Top Value
                    RdbParameter param5 = new RdbParameter("@pTop", DbType.Int32);
                    // Sent unchanged as a 32-bit integer; no range check happens here, so zero or
                    // negative values reach the procedure as given.
                    param5.Value = sparams.Top;
                    query.Parameters.Add(param5);

                    // Transaction Status
                    RdbParameter param7 = new RdbParameter("@pTransactionStatus", DbType.AnsiString);
                    // AnsiString sends the status as a non-Unicode string.
                    param7.Value = sparams.TransactionStatus;
                    query.Parameters.Add(param7);

                    // retList is replaced only if this returns; an exception leaves the empty list
                    // from the top in place.
                    retList = manager.GetEntities<procStoreTopProductSales>(query);
                }
            }
            catch (Exception e)
            {
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged with the method name from reflection and then swallowed,
                // so the method still returns the empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procStoreTopProductSalesService.cs", 69);
            }
            return retList;
        }

        /// <summary>
        /// Every Id returns null, so callers must be ready for a null result.
        /// </summary>
        public procStoreTopProductSales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a caller-built query with the caller's QueryStrategy rather than building one from
        /// a DTO.
        /// </summary>
        public EntityList<procStoreTopProductSales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreTopProductSales>();
            }
            try
            {
                // Any exception thrown by the fetch is caught and logged below.
                return PmUtilities.GetEntities<procStoreTopProductSales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStoreTopProductSales>();
        }

        /// <summary>
        /// The paged variant of ToEntityList, with the same connection check and empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<procStoreTopProductSales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreTopProductSales>();
            }
            try
            {
                // GetPages runs the PagedRdbQuery with the given strategy.
                return PmUtilities.GetPages<procStoreTopProductSales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception; a fresh empty list goes back to the caller.
            return new EntityList<procStoreTopProductSales>();
        }
    }
}
