/*
 * Runs the procTopEmployeesInInvGroupBySales stored procedure and returns its rows as
 * procTopEmployeesInInvGroupBySales entities through the IPersistenceService contract. SearchBy
 * builds the call from a procTopEmployeesInInvGroupBySalesSearchDTO with six parameters: company
 * code, inventory group id, start date, end date, the Top value and transaction status.
 * ToEntityList and ToEntityListPaged run a query the caller has already built. Every list method
 * checks the manager's connection first, and a disconnect or a caught exception ends in an empty
 * list, so callers cannot tell a failure from no rows. GetById has no lookup and returns null.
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
    /// Keeps no fields, so every call works only from its arguments and nothing carries over
    /// between calls.
    /// </summary>
    public class procTopEmployeesInInvGroupBySalesService : IPersistenceService<procTopEmployeesInInvGroupBySales>
    {
        /// <summary>
        /// The class holds no fields and opens nothing of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procTopEmployeesInInvGroupBySales Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procTopEmployeesInInvGroupBySales&gt;.</returns>
        public EntityList<procTopEmployeesInInvGroupBySales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before any check so the disconnected, wrong-DTO and exception paths all
            // return this list instead of null.
            EntityList<procTopEmployeesInInvGroupBySales> retList = new EntityList<procTopEmployeesInInvGroupBySales>();

            // While the manager is disconnected, the method returns here before any query object
            // exists.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }

            try
            {
                // A null searchParams or a DTO of another type fails this test, so the empty list
                // is returned with no query run and nothing logged.
                if (searchParams is procTopEmployeesInInvGroupBySalesSearchDTO)
                {
                    // IdeaBlade query to the procTopEmployeesInInvGroupBySales store proc.
                    var sparams = searchParams as procTopEmployeesInInvGroupBySalesSearchDTO;
                    // The procedure name decides what runs on the database and the entity type
                    // decides what each result row becomes.
                    var query = new StoredProcRdbQuery("dbo", "procTopEmployeesInInvGroupBySales", typeof(procTopEmployeesInInvGroupBySales));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // Passed as Int64 exactly as the DTO holds it; zero or negative codes are not
                    // rejected here.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);

                    // The inventory group id is sent unchecked as Int64 alongside the company
                    // code.
                    RdbParameter param1 = new RdbParameter("@pInvGroupId", DbType.Int64);
                    param1.Value = sparams.InvGroupId;
                    query.Parameters.Add(param1);

                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or
                    // parses it.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // Trimmed the same way as the start date, so both range bounds reach the
                    // procedure at one precision.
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

                    // retList is replaced only when this returns; an exception leaves the empty
                    // list from the top as the result.
                    retList = manager.GetEntities<procTopEmployeesInInvGroupBySales>(query);
                }
            }
            catch (Exception e)
            {
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged with the method name found by reflection and then
                // swallowed, so control falls through to return the empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procTopEmployeesInInvGroupBySalesService.cs", 71);
            }
            return retList;
        }

        /// <summary>
        /// Every Id gives null, so callers must be ready for a null result.
        /// </summary>
        public procTopEmployeesInInvGroupBySales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a query the caller built, using the caller's QueryStrategy, instead of building one
        /// from a DTO.
        /// </summary>
        public EntityList<procTopEmployeesInInvGroupBySales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopEmployeesInInvGroupBySales>();
            }
            try
            {
                // Any exception from the fetch is caught and logged below rather than reaching the
                // caller.
                return PmUtilities.GetEntities<procTopEmployeesInInvGroupBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTopEmployeesInInvGroupBySales>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, with the same connection check and empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<procTopEmployeesInInvGroupBySales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopEmployeesInInvGroupBySales>();
            }
            try
            {
                // GetPages runs the PagedRdbQuery with the given strategy.
                return PmUtilities.GetPages<procTopEmployeesInInvGroupBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception; a fresh empty list goes back to the caller.
            return new EntityList<procTopEmployeesInInvGroupBySales>();
        }
    }
}
