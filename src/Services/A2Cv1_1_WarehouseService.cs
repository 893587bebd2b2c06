/*
 * Looks up A2Cv1_1_Warehouse rows through an IdeaBlade PersistenceManager: by Id, by provider and
 * credential filters from a search DTO, or by a query the caller supplies (plain or paged). Each
 * lookup first calls PmUtilities.IsConnected. When that fails it logs "not connected" and returns
 * null or an empty list without touching the data source. Exceptions from the query are logged
 * rather than thrown, so callers must treat null or empty as "nothing usable" and cannot tell a
 * missing connection from an error. No fields are kept between calls.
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
    public class A2Cv1_1_WarehouseService : IPersistenceService<A2Cv1_1_Warehouse>
    {
        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the Id column with one equality clause and returns the single entity the manager
        /// yields under the given QueryStrategy.
        /// </summary>
        public A2Cv1_1_Warehouse GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(A2Cv1_1_Warehouse));
                query.AddClause(A2Cv1_1_WarehouseDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<A2Cv1_1_Warehouse>(query, strategy);
            }
            catch (Exception ex)
            {
                // Logged and turned into null so that a failed lookup never throws to the caller.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                return null;
            }
        }

        public EntityList<A2Cv1_1_Warehouse> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned as-is for no connection, for a DTO of the wrong type, and after a logged
            // exception.
            EntityList<A2Cv1_1_Warehouse> retval = new EntityList<A2Cv1_1_Warehouse>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                // A null searchParams, or any other DTO type, skips the query entirely and yields
                // the empty list with no log entry.
                if (searchParams is A2Cv1_1_WarehouseSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(A2Cv1_1_Warehouse));
                        var sparams = searchParams as A2Cv1_1_WarehouseSearchDTO;
                        // A filter is applied only for a positive id, so 0 leaves that column
                        // unfiltered. With both ids at 0 the query matches every warehouse, while
                        // provider 3 with credential 0 matches all warehouses of provider 3.
                        if (sparams.WebStoreProviderId > 0)
                        {
                            query.AddClause(A2Cv1_1_WarehouseDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, sparams.WebStoreProviderId);
                        }
                        if (sparams.Api2CartCredId > 0)
                        {
                            query.AddClause(A2Cv1_1_WarehouseDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, sparams.Api2CartCredId);
                        }
                        return PmUtilities.GetEntities<A2Cv1_1_Warehouse>(manager, query, strategy);
                    }
                    catch (System.Exception searchEx)
                    {
                        logger.LogException(searchEx, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Executes a caller-built query unchanged, adding only the connection check and exception
        /// logging.
        /// </summary>
        public EntityList<A2Cv1_1_Warehouse> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<A2Cv1_1_Warehouse> retval = new EntityList<A2Cv1_1_Warehouse>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Warehouse>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList; PmUtilities.GetPages applies the paging described by
        /// the PagedRdbQuery.
        /// </summary>
        public EntityList<A2Cv1_1_Warehouse> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<A2Cv1_1_Warehouse> retval = new EntityList<A2Cv1_1_Warehouse>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                return PmUtilities.GetPages<A2Cv1_1_Warehouse>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }
    }
}
