/*
 * Reads WorkOrderDeposit entities through an IdeaBlade PersistenceManager: by one Id, by a list of
 * Ids, by a caller-built RdbQuery or PagedRdbQuery, or as a background request identified by a
 * returned correlation ID. Most methods check the connection with PmUtilities.IsConnected first
 * and answer with an empty list or null when it fails. Errors are logged through the supplied
 * ILoggingService rather than thrown, except in the GetById overload that takes no logger. When
 * fetching by Id list, deposits come back in chunks of at most 50 Ids, with their related
 * WorkOrderDepositCharge entities spanned into the same queries.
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
    /// Service class for retrieving and persisting WorkOrderDeposit entities.
    /// </summary>
    public class WorkOrderDepositService : IPersistenceService<WorkOrderDeposit>
    {
        /**********
         * Basic CRUD Methods
         ************/

        // Get entity by primary key, or do custom search.
        public EntityList<WorkOrderDeposit> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Built before the connection check so that the disconnected return and the final
            // return both hand back a non-null list.
            var entityList = new EntityList<WorkOrderDeposit>();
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
        public EntityList<WorkOrderDeposit> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var entityList = new EntityList<WorkOrderDeposit>();
            // Uses manager.IsConnected directly and logs nothing. Whether or not the manager is
            // connected, the result is the empty list built above.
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
        public EntityList<WorkOrderDeposit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Allocated first so the disconnected path and the catch block can return an empty
            // list instead of null.
            var entityList = new EntityList<WorkOrderDeposit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            EntityList<WorkOrderDeposit> result;
            try
            {
                // The caller's query is run as given by PmUtilities.GetEntities. Its list is
                // returned unchanged, and a thrown exception is logged below and replaced by the
                // empty list.
                result = PmUtilities.GetEntities<WorkOrderDeposit>(manager, query, strategy);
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
        /// Issues the query in the background and returns just a correlation ID for that request,
        /// not any entities. This is the only method here that tries manager.Connect on a
        /// disconnected manager. A failed connect is logged and the request is attempted anyway. A
        /// return of Guid.Empty means GetEntitiesAsync threw before the request began.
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
                    // correlationId is handed to GetEntitiesAsync, so the request it starts is
                    // tagged with the same ID this method returns.
                    manager.GetEntitiesAsync<WorkOrderDeposit>(query, strategy, correlationId);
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
        /// Null is returned when the manager is disconnected or when building or running the query
        /// throws, in which case the exception is logged. ids carries one key value compared with
        /// EQ against the Id column.
        /// </summary>
        public WorkOrderDeposit GetById(PersistenceManager manager, Int64 ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(WorkOrderDeposit));
                    query.AddClause(WorkOrderDepositDataRow.IdEntityColumn, EntityQueryOp.EQ, ids);

                    var entity = manager.GetEntity<WorkOrderDeposit>(query, strategy);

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
        public WorkOrderDeposit GetById(PersistenceManager manager, Int64 itemNum, QueryStrategy strategy)
        {
            // No try block and no logger here, so query exceptions propagate to the caller. Null
            // comes back only for a disconnected manager.
            if (manager.IsConnected)
            {
                var query = new RdbQuery(typeof(WorkOrderDeposit));
                query.AddClause(WorkOrderDepositDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                var entity = manager.GetEntity<WorkOrderDeposit>(query, strategy);
                return entity;
            }
            return null;
        }

        // Get entity list from Ids.
        public EntityList<WorkOrderDeposit> GetByIdList(PersistenceManager manager, List<Int64> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<WorkOrderDeposit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                //  query database with 50 Ids at a time
                int chunkSize = 50;
                // If idList is null, ToList throws inside the try, so the exception is logged and
                // the empty list is returned.
                idList = idList.ToList();
                // Because the test is strictly greater than, the final chunk of up to 50 Ids is
                // handled after the loop. For example, 75 Ids give one query of 50 and one of 25,
                // and 50 Ids skip the loop and give a single query. An empty list still produces
                // one call with no Ids.
                while (idList.Count > chunkSize)
                {
                    List<Int64> ids = idList.Take(chunkSize).ToList();
                    // This removes ids from the copy; the list the caller passed in is left
                    // unchanged.
                    idList.RemoveRange(0, chunkSize);
                    // Failures inside GetByIdList_retrieve are logged there and come back as an
                    // empty list, so one bad chunk does not stop the rest.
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
            // Only reached through the catch. Any chunks gathered before the exception are still
            // in entityList and are returned.
            return entityList;
        }
        // Get entity list from Ids.
        private EntityList<WorkOrderDeposit> GetByIdList_retrieve(PersistenceManager manager, List<Int64> ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection is re-checked per chunk. A manager that reports disconnected part way
            // through gives empty results for the remaining chunks.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<WorkOrderDeposit>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderDeposit));
                    // One query per chunk, with EntityQueryOp.In matching any Id in the chunk.
                    query.AddClause(WorkOrderDepositDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                    // Add child entities
                    query.AddSpan(EntityRelations.WorkOrderDeposit_WorkOrderDepositCharge);

                    // This is the only query in the service that spans the
                    // WorkOrderDeposit_WorkOrderDepositCharge relation. Deposits fetched by Id
                    // list arrive with their charges, while GetById does not add the span.
                    return PmUtilities.GetEntities<WorkOrderDeposit>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return new EntityList<WorkOrderDeposit>();
        }

        // Method to return PagedRdbQuery results
        public EntityList<WorkOrderDeposit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            // Same pattern as ToEntityList, but PmUtilities.GetPages runs the PagedRdbQuery. A
            // disconnected manager or an exception yields the empty list.
            var entityList = new EntityList<WorkOrderDeposit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            EntityList<WorkOrderDeposit> results;
            try
            {
                results = PmUtilities.GetPages<WorkOrderDeposit>(manager, paged, strategy);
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
        /// No fields are held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            // Pass unless needing additional clean-up
        }
    }
}
