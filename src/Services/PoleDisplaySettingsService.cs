/*
 * Reads PoleDisplaySettings rows through an IdeaBlade PersistenceManager, by company code, by Id,
 * by a search DTO, or by a plain or paged query that the caller builds. Every query method first
 * asks PmUtilities.IsConnected. When that fails, it logs an info message and returns an empty list
 * or null instead of querying. Exceptions raised while querying are caught and passed to the
 * logger, so callers get an empty list or null rather than an exception. The class holds no
 * fields, so its methods can be called in any order, and Dispose has nothing to release.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class PoleDisplaySettingsService : IPersistenceService<PoleDisplaySettings>
    {
        /// <summary>
        /// Builds a single equality clause on the company code column and hands the query to
        /// PmUtilities.GetEntities; a company with no rows gives an empty list.
        /// </summary>
        public EntityList<PoleDisplaySettings> GetByCompanyCode(PersistenceManager manager, Int64 companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<PoleDisplaySettings>();
                }

                // This is reached only after PmUtilities.IsConnected has passed; if the manager
                // itself still reports that it is not connected, control skips this block and ends
                // at the empty list at the bottom.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(PoleDisplaySettings));
                    query.AddClause(PoleDisplaySettings.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<PoleDisplaySettings>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty,string.Empty,string.Empty, loggingLevel);
            }

            return new EntityList<PoleDisplaySettings>();
        }

        /// <summary>
        /// Returns the row whose Id equals the argument by calling manager.GetEntity, or null when
        /// the manager is not connected or the query throws.
        /// </summary>
        public PoleDisplaySettings GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(PoleDisplaySettings));
                    query.AddClause(PoleDisplaySettings.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<PoleDisplaySettings>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty,string.Empty,string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// The filters are optional and combine: a CompanyCode of 5 with an Id of 0 adds only the
        /// company clause, values above zero for both add both clauses, and zero or negative values
        /// for both leave the query with no clauses, so it returns every row of the type.
        /// </summary>
        public EntityList<PoleDisplaySettings> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PoleDisplaySettings> entityList = new EntityList<PoleDisplaySettings>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any other DTO type skips the query, and the empty list is returned.
                if (searchParams is EntityServices.DTO.PoleDisplaySettingsSearchDTO)
                {
                    try
                    {
                        Int32 rowLimit = 0;
                        var searchDTO = searchParams as EntityServices.DTO.PoleDisplaySettingsSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(PoleDisplaySettings));

                        if (searchDTO.CompanyCode > 0)
                        {
                            query.AddClause(PoleDisplaySettings.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);
                            rowLimit += 1;
                        }

                        if (searchDTO.Id > 0)
                        {
                            query.AddClause(PoleDisplaySettings.IdEntityColumn, EntityQueryOp.EQ, searchDTO.Id);
                            rowLimit += 1;
                        }

                        return PmUtilities.GetEntities<PoleDisplaySettings>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building or running the query is logged here and falls
                        // through to the empty list; the outer catch logs anything else the same
                        // way.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Runs a query that the caller built, so filtering and ordering are entirely up to the
        /// caller; a disconnection or an exception gives the empty list.
        /// </summary>
        public EntityList<PoleDisplaySettings> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PoleDisplaySettings> entityList = new EntityList<PoleDisplaySettings>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<PoleDisplaySettings>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Empty because the class keeps no state to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Works like ToEntityList but takes a PagedRdbQuery and reads it through
        /// PmUtilities.GetPages; a disconnection or an exception gives a new empty list.
        /// </summary>
        public EntityList<PoleDisplaySettings> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<PoleDisplaySettings>();
            }
            try
            {
                return PmUtilities.GetPages<PoleDisplaySettings>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<PoleDisplaySettings>();
        }
    }
}
