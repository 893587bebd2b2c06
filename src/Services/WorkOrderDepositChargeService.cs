/*
 * Reads WorkOrderDepositCharge entities through an IdeaBlade PersistenceManager: by one Id, by a
 * list of Ids, by a caller-built RdbQuery or PagedRdbQuery, or as a background request tracked by
 * a correlation ID. Most methods first confirm the manager is connected through
 * PmUtilities.IsConnected and answer with an empty list or null when it is not. Failures are
 * logged through the passed ILoggingService and swallowed, so callers get an empty list or null
 * instead of an exception. The GetById overload without a logger has no try block, so its errors
 * reach the caller. GetByIdList cuts a long Id list into chunks and hands each one to
 * GetByIdList_retrieve, which builds the In query.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// Service class for retrieving and persisting WorkOrderDepositCharge entities.
    /// </summary>
    public class WorkOrderDepositChargeService : IPersistenceService<WorkOrderDepositCharge>
    {
        /**********
         * Basic CRUD Methods
         ************/

        // Get entity by primary key, or do custom search.
        public EntityList<WorkOrderDepositCharge> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The list is created before the connection check, so every exit, including the
            // disconnected one, returns a non-null list.
            var entityList = new EntityList<WorkOrderDepositCharge>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return entityList;
        }

        // Get entity by primary key, or do custom search.
        public EntityList<WorkOrderDepositCharge> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var entityList = new EntityList<WorkOrderDepositCharge>();
            // This overload tests manager.IsConnected directly and logs nothing. Connected or not,
            // it returns the empty list created above.
            if (!manager.IsConnected)
            {
                return entityList;
            }

            return entityList;
        }

        /// <summary>
        /// Used to load any EntityListType using the passed query, QueryStrategy, and whether to use a local query cache.
        /// </summary>
        /// <param name="query">RdbQuery (or PagedRdbQuery) of some sort</param>
        /// <param name="strategy">QueryStrategy value for querying</param>
        /// <returns>An EntityList of some type</returns>
        public EntityList<WorkOrderDepositCharge> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that both the disconnected path and the catch block return an
            // empty list rather than null.
            var entityList = new EntityList<WorkOrderDepositCharge>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            EntityList<WorkOrderDepositCharge> result;
            try
            {
                // PmUtilities.GetEntities runs the caller's query and its list is returned as is.
                // Any exception it throws is logged below and becomes the empty list.
                result = PmUtilities.GetEntities<WorkOrderDepositCharge>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
                return entityList;
            }
            return result;
        }
        /// <summary>
        /// Starts the fetch and hands back only a correlation ID for it, never the entities. Unlike
        /// the other methods, it tries to connect a disconnected manager itself. A failed connect
        /// is logged, and the method still goes on to issue the request. Guid.Empty is returned
        /// when GetEntitiesAsync throws while starting, so callers can tell a request that never
        /// began from one that did.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            //Check if the manager is connected
            if (!manager.IsConnected)
            {
                try
                {
                    //If not connected, try to connect
                    manager.Connect();
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty
                                          , string.Empty
                                          , string.Empty
                                          , loggingLevel, false);
                }
            }
            //Call the GetEntitiesAsync method to interact with the DB
            return await Task.Run(() =>
            {
                //Generate a unique correlation ID.
                Guid correlationId = Guid.NewGuid();
                try
                {
                    // The freshly made correlationId travels with the query, so the request this
                    // starts carries the same ID the method returns.
                    manager.GetEntitiesAsync<WorkOrderDepositCharge>(query, strategy, correlationId);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty
                                           , string.Empty
                                           , string.Empty
                                           , loggingLevel, false);
                    return Guid.Empty;
                }
                return correlationId;
            });
        }

        /// <summary>
        /// Returns null in two cases: the manager is not connected, or the query throws and the
        /// exception is logged. The single key value in ids is matched with EQ against the Id
        /// column.
        /// </summary>
        public WorkOrderDepositCharge GetById(PersistenceManager manager, Int64 ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(WorkOrderDepositCharge));
                    query.AddClause(WorkOrderDepositChargeDataRow.IdEntityColumn, EntityQueryOp.EQ, ids);

                    var entity = manager.GetEntity<WorkOrderDepositCharge>(query, strategy);

                    return entity;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return null;
        }

        // Get entity instance
        public WorkOrderDepositCharge GetById(PersistenceManager manager, Int64 itemNum, QueryStrategy strategy)
        {
            // This overload has no try block and no logger, so any exception from building or
            // running the query propagates to the caller. Only a disconnected manager yields null
            // here.
            if (manager.IsConnected)
            {
                var query = new RdbQuery(typeof(WorkOrderDepositCharge));
                query.AddClause(WorkOrderDepositChargeDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                var entity = manager.GetEntity<WorkOrderDepositCharge>(query, strategy);
                return entity;
            }
            return null;
        }

        // Get entity list from Ids.
        public EntityList<WorkOrderDepositCharge> GetByIdList(PersistenceManager manager, List<Int64> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<WorkOrderDepositCharge>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                //  query database with 50 Ids at a time
                int chunkSize = 50;
                // A null idList makes ToList throw ArgumentNullException here, inside the try, so
                // it is logged and the empty list is returned.
                idList = idList.ToList();
                // The test is strictly greater than, so the last chunk of up to 50 Ids is left for
                // the call after the loop. For example, 120 Ids give queries of 50, 50 and 20, and
                // exactly 100 give 50 and 50. An empty list still makes one call with no Ids.
                while (idList.Count > chunkSize)
                {
                    List<Int64> ids = idList.Take(chunkSize).ToList();
                    // RemoveRange shrinks the copy, so the caller's list is left unchanged.
                    idList.RemoveRange(0, chunkSize);
                    // GetByIdList_retrieve logs and swallows its own failures, so a failed chunk
                    // adds nothing and the later chunks still run.
                    entityList.AddRange(GetByIdList_retrieve(manager, ids, logger, strategy, loggingLevel));
                }
                // get any remaining Ids
                entityList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
                return entityList;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            // This line is reached only after an exception. By then entityList holds whatever
            // chunks were added before the failure.
            return entityList;
        }
        // Get entity list from Ids.
        private EntityList<WorkOrderDepositCharge> GetByIdList_retrieve(PersistenceManager manager, List<Int64> ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection is checked again for every chunk. If the manager reports disconnected
            // part way through, each later chunk contributes an empty list rather than an
            // exception.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<WorkOrderDepositCharge>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderDepositCharge));
                    // EntityQueryOp.In matches any Id in this chunk, so each chunk from
                    // GetByIdList becomes one query.
                    query.AddClause(WorkOrderDepositChargeDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                    return PmUtilities.GetEntities<WorkOrderDepositCharge>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return new EntityList<WorkOrderDepositCharge>();
        }

        // Method to return PagedRdbQuery results
        public EntityList<WorkOrderDepositCharge> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            // This works like ToEntityList, except that PmUtilities.GetPages runs the
            // PagedRdbQuery. A disconnected manager or a thrown exception gives the empty list.
            var entityList = new EntityList<WorkOrderDepositCharge>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            EntityList<WorkOrderDepositCharge> results;
            try
            {
                results = PmUtilities.GetPages<WorkOrderDepositCharge>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
                return entityList;
            }
            return results;
        }

        /// <summary>
        /// The service keeps no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            // Pass unless needing additional clean-up
        }
    }
}
