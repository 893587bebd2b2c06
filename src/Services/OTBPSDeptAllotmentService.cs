/*
 * Reads OTBPSDeptAllotment entities through an IdeaBlade PersistenceManager for the
 * IPersistenceService contract, building RdbQuery objects and handing them to PmUtilities or to
 * the manager. The class holds no state, and the caller passes the manager, logger, query strategy
 * and logging level into each method. Most methods first call PmUtilities.IsConnected and log an
 * info message when that check fails. Exceptions are logged and not rethrown, and the caller gets
 * an empty list, or null from GetById, so an error looks the same as an empty result.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;


namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of managers and Dispose has nothing to
    /// release.
    /// </summary>
    public class OTBPSDeptAllotmentService : IPersistenceService<OTBPSDeptAllotment>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Company code is not filtered on the allotment's own columns; the filter goes through the
        /// related Department, so an allotment is returned when its department's company code
        /// matches.
        /// </summary>
        public EntityList<OTBPSDeptAllotment> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Check that the manager is valid ...
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OTBPSDeptAllotment>();
                }

                // Runs only after PmUtilities.IsConnected has succeeded; if manager.IsConnected is
                // still false here, no query runs and control falls through to the empty list at
                // the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(OTBPSDeptAllotment));
                    // The subquery follows the Department_OTBPSDeptAllotment relation and puts the
                    // clause on Department, so companyCode 5 returns the allotments whose
                    // department row has CompanyCode 5.
                    query.AddSubquery(EntityRelations.Department_OTBPSDeptAllotment).AddClause(DepartmentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<OTBPSDeptAllotment>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<OTBPSDeptAllotment>();
        }

        /// <summary>
        /// Skips the connection check and logs through LoggingService.Instance instead of the
        /// logger argument; entity starts as null, so a thrown exception leaves the method
        /// returning null.
        /// </summary>
        public OTBPSDeptAllotment GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            OTBPSDeptAllotment entity = null;

            try
            {
                var query = new RdbQuery(typeof(OTBPSDeptAllotment));
                query.AddClause(OTBPSDeptAllotmentDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                entity = manager.GetEntity<OTBPSDeptAllotment>(query, strategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entity;
        }

        public EntityList<OTBPSDeptAllotment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Set aside a place to store results ...
            EntityList<OTBPSDeptAllotment> results = new EntityList<OTBPSDeptAllotment>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // A searchParams of any other type never builds a query, and the empty results
                // list is returned.
                if (searchParams is OTBPSDeptAllotmentSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as OTBPSDeptAllotmentSearchDTO;

                        var query = new RdbQuery(typeof(OTBPSDeptAllotment));

                        // Filtering by Open To Buy Plan Shard Id ...
                        if (dto.OpenToBuyPlanShardId > 0)
                        {
                            query.AddClause(OTBPSDeptAllotmentDataRow.OpenToBuyPlanShardIdEntityColumn, EntityQueryOp.EQ, dto.OpenToBuyPlanShardId);
                        }

                        // Filtering by Department Code ...
                        if (dto.DepartmentCode > 0)
                        {
                            query.AddClause(OTBPSDeptAllotmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, dto.DepartmentCode);
                        }

                        // Each filter is added only for a positive value, so a zero or negative
                        // field leaves that column unconstrained; with both fields at zero the
                        // query carries no clause. When both are set, an allotment must match the
                        // shard id and the department code.
                        return PmUtilities.GetEntities<OTBPSDeptAllotment>(manager, query, strategy);
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return results;
        }

        /// <summary>
        /// Runs a query built by the caller without changing it, adding only the connection guard
        /// and exception logging around PmUtilities.GetEntities.
        /// </summary>
        public EntityList<OTBPSDeptAllotment> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<OTBPSDeptAllotment>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<OTBPSDeptAllotment>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return results;
        }

        /// <summary>
        /// Has the same guard and logging as ToEntityList but passes the PagedRdbQuery to
        /// PmUtilities.GetPages instead of GetEntities. A fresh empty list is built on each failure
        /// path.
        /// </summary>
        public EntityList<OTBPSDeptAllotment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OTBPSDeptAllotment>();
            }
            try
            {
                return PmUtilities.GetPages<OTBPSDeptAllotment>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OTBPSDeptAllotment>();
        }
    }
}
