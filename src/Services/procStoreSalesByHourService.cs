/*
 * Runs the procStoreSalesByHour stored procedure and returns its rows as procStoreSalesByHour
 * entities through the IPersistenceService contract. SearchBy builds the call from a
 * procStoreSalesByHourSearchDTO, sending five parameters: company code, inventory group id, start
 * date, end date and transaction status. ToEntityList and ToEntityListPaged instead run a query
 * the caller has already built. Every list method first checks the persistence manager's
 * connection, and both that check and any caught exception end in an empty list, so a failure
 * looks the same to callers as a search with no rows.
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
    /// Keeps no fields, so no state carries over between calls and everything a call needs arrives
    /// through its parameters.
    /// </summary>
    public class procStoreSalesByHourService : IPersistenceService<procStoreSalesByHour>
    {
        /// <summary>
        /// The class holds no fields and opens nothing of its own, so there is nothing to release
        /// here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns a set of procStoreSalesByHour Entities based on the Search Parameters
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>EntityList&lt;procStoreSalesByHour&gt;.</returns>
        public EntityList<procStoreSalesByHour> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before any check so that the not-connected return, the wrong-DTO path and
            // the catch path all hand back this same empty list rather than null.
            EntityList<procStoreSalesByHour> retList = new EntityList<procStoreSalesByHour>();

            // The query is never built while the manager is disconnected, so no procedure call is
            // attempted in that state.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retList;
            }

            try
            {
                // The is test is false for null and for any other DTO type, so such input skips
                // the query, logs nothing and returns the empty list.
                if (searchParams is procStoreSalesByHourSearchDTO)
                {
                    // IdeaBlade query to the procStoreSalesByHour store proc.
                    var sparams = searchParams as procStoreSalesByHourSearchDTO;
                    // The schema and procedure name pick what runs on the database, and the entity
                    // type tells the manager what to build from each result row.
                    var query = new StoredProcRdbQuery("dbo", "procStoreSalesByHour", typeof(procStoreSalesByHour));

                    // Add Params required for the specific query.  First the store id:
                    RdbParameter param = new RdbParameter("@pCompanyCode", DbType.Int64);
                    // The DTO value goes in as a 64-bit integer unchanged; zero or negative codes
                    // are not rejected here.
                    param.Value = sparams.CompanyCode;
                    query.Parameters.Add(param);

                    // The inventory group id narrows this procedure beyond the company code, and
                    // like it is passed unchecked as Int64.
                    RdbParameter param1 = new RdbParameter("@pInvGroupId", DbType.Int64);
                    param1.Value = sparams.InvGroupId;
                    query.Parameters.Add(param1);

                    // Starting date:
                    RdbParameter param3 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or parses it.
                    param3.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    query.Parameters.Add(param3);

                    // Ending Date
                    RdbParameter param4 = new RdbParameter("@pEndDate", DbType.DateTime);
                    // The end of the range gets the same trimming as the start, so both bounds
                    // reach the procedure at the same precision.
                    param4.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    query.Parameters.Add(param4);
                                        
                    // Transaction Status
                    RdbParameter param7 = new RdbParameter("@pTransactionStatus", DbType.AnsiString);
                    // AnsiString sends the status as a non-Unicode string.
                    param7.Value = sparams.TransactionStatus;
                    query.Parameters.Add(param7);

                    // retList is replaced only when this call returns; if it throws, the empty
                    // list from the start is what gets returned.
                    retList = manager.GetEntities<procStoreSalesByHour>(query);
                }
            }
            catch (Exception e)
            {
                var aMethod = MethodBase.GetCurrentMethod();
                // The exception is logged with the method name found by reflection and then
                // swallowed, so execution falls through to return the empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", aMethod.Name, "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\procStoreSalesByHourService.cs", 67);
            }
            return retList;
        }

        /// <summary>
        /// Callers get null for every Id and have to check for it.
        /// </summary>
        public procStoreSalesByHour GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Unlike SearchBy, this runs a query the caller built, with the caller's QueryStrategy.
        /// </summary>
        public EntityList<procStoreSalesByHour> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreSalesByHour>();
            }
            try
            {
                return PmUtilities.GetEntities<procStoreSalesByHour>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after an exception has been logged; a fresh empty list goes back.
            return new EntityList<procStoreSalesByHour>();
        }

        /// <summary>
        /// Same checks and fallbacks as ToEntityList, but for a PagedRdbQuery.
        /// </summary>
        public EntityList<procStoreSalesByHour> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreSalesByHour>();
            }
            try
            {
                // GetPages runs the paged query with the given strategy; any exception drops to
                // the catch below.
                return PmUtilities.GetPages<procStoreSalesByHour>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStoreSalesByHour>();
        }
    }
}
