/*
 * Reads Timecard entities through a PersistenceManager passed into each call, so the service keeps
 * no state of its own and its empty Dispose releases nothing. Most query methods first ask
 * PmUtilities.IsConnected. When that check fails, they log an info message and return an empty
 * list instead of querying. Queries are built as RdbQuery clauses on TimecardDataRow columns and
 * run through PmUtilities. Exceptions are logged through the supplied logger rather than rethrown.
 * The list methods answer an empty EntityList on any failure, while GetById answers null.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class TimecardService : IPersistenceService<Timecard>, IDisposable
    {
        #region Disposable Support

        public void Dispose()
        {
        }

        #endregion Disposable Support

        #region static methods

        public EntityList<Timecard> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<Timecard>();
                }

                //bool PM connection status check
                if (manager.IsConnected is true)
                {
                    var query = new RdbQuery(typeof(Timecard));
                    query.AddClause(TimecardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<Timecard>(manager, query, strategy);
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached when an exception was logged, or when manager.IsConnected was not true after
            // the PmUtilities check passed. Callers cannot tell either case from a company that
            // simply has no timecards.
            return new EntityList<Timecard>();
        }

        public EntityList<Timecard> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<Timecard>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
             
                // A null parameter or any other DTO type fails this type test, and the method
                // returns the empty list without logging anything.
                if (searchParams is TimecardSearchDTO)
                {
                    try
                    {
                        var paramsDTO = searchParams as TimecardSearchDTO;

                        var query = new RdbQuery(typeof(Timecard));
                        query.AddClause(TimecardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, paramsDTO.CompanyCode);

                        // InvGroupId narrows the search only when it is positive. With CompanyCode
                        // 12 and InvGroupId 0, the query matches every timecard of company 12.
                        // With InvGroupId 5, a second equality clause is added, so both must hold.
                        if (paramsDTO.InvGroupId > 0)
                        {
                            query.AddClause(TimecardDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, paramsDTO.InvGroupId);
                        }

                        return PmUtilities.GetEntities<Timecard>(manager, query, strategy);
                    }
                    catch (System.Exception ex)
                    {
                        // Logging here lets execution fall through to the shared empty-list return
                        // at the end.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Runs a query built by the caller as given, so every clause comes from the caller. This
        /// method adds only the connection check and exception logging.
        /// </summary>
        public EntityList<Timecard> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<Timecard>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<Timecard>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
        #endregion

        /// <summary>
        /// Same as the overload below, but passes int.MaxValue as the page limit to
        /// PmUtilities.GetPages, so no lower cap is applied here.
        /// </summary>
        public EntityList<Timecard> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<Timecard>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetPages<Timecard>(manager, query, strategy, int.MaxValue); //Might need this for transaction page 
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Passes the caller's maxPages straight to GetPages. The value is not checked here, so
        /// zero or negative values go through as given.
        /// </summary>
        public EntityList<Timecard> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
            var entityList = new EntityList<Timecard>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetPages<Timecard>(manager, query, strategy, maxPages); //Might need this for transaction page 
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Unlike the list methods, this answers null when disconnected or after a logged
        /// exception, so callers must check for null. A failed connection check is not logged here,
        /// unlike in the other methods.
        /// </summary>
        public Timecard GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Timecard));
                    query.AddClause(TimecardDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<Timecard>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
    }
}
