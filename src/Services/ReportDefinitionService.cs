/*
 * Reads ReportDefinition entities through a PersistenceManager: all rows, rows for one company,
 * one row by report id, rows matching a ReportDefinitionSearchDTO, or the result of a plain or
 * paged query the caller has built. The synchronous methods share one pattern: check
 * PmUtilities.IsConnected, log and return early when disconnected, build and run an RdbQuery, and
 * log any exception instead of rethrowing. ToEntityListAsync differs: it only starts a fetch on
 * the manager, hands back a Guid tag, and does no connection check. On failure the list methods
 * return an empty list and GetById returns null.
 */
using System;
using System.Threading.Tasks;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class ReportDefinitionService : IPersistenceService<ReportDefinition>, IDisposable
    {
        public void Dispose() { }

        /// <summary>
        /// The query carries no clause, so the rows are not limited by company or by any other
        /// field.
        /// </summary>
        public EntityList<ReportDefinition> GetAllBy(PersistenceManager manager,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ReportDefinition>();
                }

                // Repeats the connection test on the manager itself. If it is false, control falls
                // through to the empty list below.
                if (manager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(ReportDefinition));

                    return PmUtilities.GetEntities<ReportDefinition>(manager, rdbQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return new EntityList<ReportDefinition>();
        }

        /// <summary>
        /// Returns definitions whose company code equals companyCode. It returns an empty list when
        /// either connection check fails or when the query throws.
        /// </summary>
        public EntityList<ReportDefinition> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ReportDefinition>();
                }

                if (manager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(ReportDefinition));

                    rdbQuery.AddClause(ReportDefinitionDataRow.CompanyCodeEntityColumn,
                        EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<ReportDefinition>(manager, rdbQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return new EntityList<ReportDefinition>();
        }

        /// <summary>
        /// The Id argument is matched against the ReportId column. Null comes back when either
        /// connection check fails or when the query throws.
        /// </summary>
        public ReportDefinition GetById(PersistenceManager manager, long Id,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(ReportDefinition));

                    rdbQuery.AddClause(ReportDefinitionDataRow.ReportIdEntityColumn,
                        EntityQueryOp.EQ, Id);

                    return manager.GetEntity<ReportDefinition>(rdbQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Only a ReportDefinitionSearchDTO is acted on. Any other type, or null, skips the query
        /// and returns the empty results list.
        /// </summary>
        public EntityList<ReportDefinition> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReportDefinition> results = new EntityList<ReportDefinition>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                if (searchParams is ReportDefinitionSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as ReportDefinitionSearchDTO;
                        var query = new RdbQuery(typeof(ReportDefinition));

                        // Company code is always filtered, so each search is limited to one
                        // company. For example, CompanyCode 3 with only ExcludeInactive set builds
                        // two clauses: company code 3 and Inactive false.
                        query.AddClause(ReportDefinitionDataRow.CompanyCodeEntityColumn,
                            EntityQueryOp.EQ, dto.CompanyCode);

                        // Report names must match exactly. A blank or whitespace-only name adds no
                        // clause.
                        if (!string.IsNullOrWhiteSpace(dto.ReportName))
                            query.AddClause(ReportDefinitionDataRow.ReportNameEntityColumn,
                                EntityQueryOp.EQ, dto.ReportName);

                        if (dto.ExcludeInactive)
                            query.AddClause(ReportDefinitionDataRow.InactiveEntityColumn,
                                EntityQueryOp.EQ, false);

                        // Excluding factory reports keeps only rows whose IsCustomReport flag is
                        // true.
                        if (dto.ExcludeFactory)
                            query.AddClause(ReportDefinitionDataRow.IsCustomReportEntityColumn,
                                EntityQueryOp.EQ, true);

                        // A null ReportType adds no clause, so every report type is included.
                        if (dto.ReportType != null)
                            query.AddClause(ReportDefinitionDataRow.ReportTypeEntityColumn,
                                EntityQueryOp.EQ, dto.ReportType);

                        return PmUtilities.GetEntities<ReportDefinition>(manager, query, strategy);                        
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Runs a query the caller has built. It returns an empty list when not connected or when
        /// the query throws.
        /// </summary>
        public EntityList<ReportDefinition> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReportDefinition> results = new EntityList<ReportDefinition>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                return PmUtilities.GetEntities<ReportDefinition>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Runs on a thread-pool task via Task.Run. It creates a new Guid tag, passes it to
        /// manager.GetEntitiesAsync and returns it, so the caller can match the fetch it started to
        /// this call. The method never returns the entities themselves, only the tag. Guid.Empty
        /// means that starting the fetch threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager,
            ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid tag = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<ReportDefinition>(query, strategy, tag);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex);
                    return Guid.Empty;
                }

                return tag;
            });    
        }

        /// <summary>
        /// Pages through a PagedRdbQuery via PmUtilities.GetPages. It returns an empty list when
        /// disconnected or on failure, and the exception is logged with loggingLevel.
        /// </summary>
        public EntityList<ReportDefinition> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReportDefinition>();
            }
            try
            {
                return PmUtilities.GetPages<ReportDefinition>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ReportDefinition>();
        }
    }
}
