/*
 * Runs the procTopDepartmentsBySales stored procedure and returns its rows as
 * procTopDepartmentsBySales entities through the IPersistenceService contract. SearchBy builds the
 * call from a procTopDepartmentsBySalesSearchDTO with five parameters: company code, start date,
 * end date, the Top value and transaction status, and no inventory group. ToEntityList and
 * ToEntityListPaged run a query the caller has built. Every list method checks the manager's
 * connection first, and both a disconnect and a caught exception end in an empty list, so callers
 * cannot tell a failure from no rows.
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
    /// Keeps no fields, so no state is shared between calls or instances.
    /// </summary>
    public class procTopDepartmentsBySalesService : IPersistenceService<procTopDepartmentsBySales>
    {
        /// <summary>
        /// The class owns no fields or open resources, so nothing needs releasing here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procTopDepartmentsBySales Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procTopDepartmentsBySales&gt;.</returns>
        public EntityList<procTopDepartmentsBySales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created first so that the disconnected, wrong-DTO and exception paths all return
            // this list rather than null.
            EntityList<procTopDepartmentsBySales> retList = new EntityList<procTopDepartmentsBySales>();

            // No query is built while the manager is disconnected.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }
            
            try
            {
                // A null searchParams or a DTO of any other type fails this test, so the method
                // returns the empty list with no query and no log entry.
                if (searchParams is procTopDepartmentsBySalesSearchDTO)
                {
                    // IdeaBlade query to the procTopDepartmentsBySales store proc.
                    var sparams = searchParams as procTopDepartmentsBySalesSearchDTO;
                    // The procedure name sets what runs on the database, and the entity type sets
                    // what each result row becomes.
                    var query = new StoredProcRdbQuery("dbo", "procTopDepartmentsBySales", typeof(procTopDepartmentsBySales));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // Sent as Int64 just as the DTO holds it; no value check is made here.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);
                          
                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no text formatting or culture is
                    // involved.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // Trimmed the same way as the start date, so both range bounds share one
                    // precision.
                    param4.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    query.Parameters.Add(param4);

                    // Top Value
                    RdbParameter param5 = new RdbParameter("@pTop", DbType.Int32);
                    // Passed unchanged as a 32-bit integer; zero or negative values are not caught
                    // here and reach the procedure as given.
                    param5.Value = sparams.Top;
                    query.Parameters.Add(param5);

                    // Transaction Status
                    RdbParameter param6 = new RdbParameter("@pTransactionStatus", DbType.AnsiString);
                    // AnsiString sends the status as a non-Unicode string.
                    param6.Value = sparams.TransactionStatus;
                    query.Parameters.Add(param6);

                    // retList is only replaced when this call returns; if it throws, the empty
                    // list from the top is what the method returns.
                    retList = manager.GetEntities<procTopDepartmentsBySales>(query);
                }
            }
            catch (Exception e)
            {
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged with the reflected method name and not rethrown, so
                // control falls through to return the empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procTopDepartmentsBySalesService.cs", 65);
            }
            return retList;
        }

        /// <summary>
        /// Callers get null for every Id and must check for it.
        /// </summary>
        public procTopDepartmentsBySales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a caller-built query with the caller's QueryStrategy instead of building one from a
        /// DTO.
        /// </summary>
        public EntityList<procTopDepartmentsBySales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopDepartmentsBySales>();
            }
            try
            {
                // Exceptions from the fetch are caught and logged below.
                return PmUtilities.GetEntities<procTopDepartmentsBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTopDepartmentsBySales>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList with the same connection check and empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<procTopDepartmentsBySales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopDepartmentsBySales>();
            }
            try
            {
                // GetPages runs the PagedRdbQuery with the given strategy.
                return PmUtilities.GetPages<procTopDepartmentsBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception; a new empty list is returned.
            return new EntityList<procTopDepartmentsBySales>();
        }
    }
}
