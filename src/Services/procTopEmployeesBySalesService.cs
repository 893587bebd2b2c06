/*
 * Runs the procTopEmployeesBySales stored procedure and returns its rows as
 * procTopEmployeesBySales entities through the IPersistenceService contract. SearchBy builds the
 * call from a procTopEmployeesBySalesSearchDTO with five parameters: company code, start date, end
 * date, the Top value and transaction status, with no inventory group. ToEntityList and
 * ToEntityListPaged run a query the caller supplies. Each list method checks the manager's
 * connection first, and a disconnect or any caught exception returns an empty list, so callers see
 * a failure the same way as a search that found no rows.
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
    /// Holds no fields, so calls share no state and depend only on their arguments.
    /// </summary>
    public class procTopEmployeesBySalesService : IPersistenceService<procTopEmployeesBySales>
    {
        /// <summary>
        /// No fields and no resources of its own are held, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procTopEmployeesBySales Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procTopEmployeesBySales&gt;.</returns>
        public EntityList<procTopEmployeesBySales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Made up front so each exit path, including the catch, returns a list and never null.
            EntityList<procTopEmployeesBySales> retList = new EntityList<procTopEmployeesBySales>();

            // Stops before building any query when the manager is not connected.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }

            try
            {
                // The is test fails for null and for other DTO types, so such input returns the
                // empty list without a query or a log entry.
                if (searchParams is procTopEmployeesBySalesSearchDTO)
                {
                    // IdeaBlade query to the procTopEmployeesBySales store proc.
                    var sparams = searchParams as procTopEmployeesBySalesSearchDTO;
                    // The schema and procedure name choose what runs, and the entity type decides
                    // what each result row is built into.
                    var query = new StoredProcRdbQuery("dbo", "procTopEmployeesBySales", typeof(procTopEmployeesBySales));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // The company code is passed unchanged as a 64-bit integer, without any check
                    // on its value.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);

                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value, not as text. Whole seconds are kept, but fractions
                    // are not.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // Trimmed just like the start date, so both ends of the range arrive at the
                    // same precision.
                    param4.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    query.Parameters.Add(param4);

                    // Top Value
                    RdbParameter param5 = new RdbParameter("@pTop", DbType.Int32);
                    // Sent unchanged as a 32-bit integer; no range check is made, so zero or
                    // negative values reach the procedure as given.
                    param5.Value = sparams.Top;
                    query.Parameters.Add(param5);

                    // Transaction Status
                    RdbParameter param6 = new RdbParameter("@pTransactionStatus", DbType.AnsiString);
                    // AnsiString sends the status as a non-Unicode string.
                    param6.Value = sparams.TransactionStatus;
                    query.Parameters.Add(param6);

                    // retList is replaced only when this returns; if it throws, the empty list
                    // created at the top is returned.
                    retList = manager.GetEntities<procTopEmployeesBySales>(query);
                }
            }
            catch (Exception e)
            {
                // Reflection supplies the running method's name, SearchBy, for the log entry.
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged and swallowed, so the method goes on to return the empty
                // list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procTopEmployeesBySalesService.cs", 73);
            }
            return retList;
        }

        /// <summary>
        /// Every Id yields null, so callers must handle a null result.
        /// </summary>
        public procTopEmployeesBySales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a caller-built query with the caller's QueryStrategy rather than one built from a
        /// DTO.
        /// </summary>
        public EntityList<procTopEmployeesBySales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopEmployeesBySales>();
            }
            try
            {
                // Any exception from the fetch is caught and logged below instead of reaching the
                // caller.
                return PmUtilities.GetEntities<procTopEmployeesBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTopEmployeesBySales>();
        }

        /// <summary>
        /// The paged form of ToEntityList, keeping the same connection check and empty-list
        /// fallbacks.
        /// </summary>
        public EntityList<procTopEmployeesBySales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTopEmployeesBySales>();
            }
            try
            {
                // GetPages runs the PagedRdbQuery with the given strategy.
                return PmUtilities.GetPages<procTopEmployeesBySales>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTopEmployeesBySales>();
        }
    }
}
