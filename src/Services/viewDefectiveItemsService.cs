/*
 * Reads rows of the viewDefectiveItems view through a PersistenceManager, following the same
 * pattern of a connection check, a clause-built RdbQuery and caught, logged exceptions. Lookups by
 * a list of RMA item ids are split into batches of at most 100; a private helper runs each batch
 * as one In query, and the results are appended to a single list. Search criteria from a
 * viewDefectiveItemsSearchDTO add equality clauses only when they are set. Failures are logged and
 * reach callers as null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class viewDefectiveItemsService : IPersistenceService<viewDefectiveItems>
    {
        public void Dispose ()
        {
        }

        /// <summary>
        /// Looks up by the view's Id column and returns the entity found, or null when disconnected
        /// or when the query throws.
        /// </summary>
        public viewDefectiveItems GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewDefectiveItems));
                query.AddClause(viewDefectiveItemsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewDefectiveItems>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Unlike the other methods this one skips the connection check and logs through
        /// exCoreInfo. The caller's idList is left unchanged.
        /// </summary>
        public EntityList<viewDefectiveItems> GetByRMAItemIdList(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Collects the results of every batch in the order the batches run.
            var entities = new EntityList<viewDefectiveItems>();

            try
            {
                // grab in batches of 100 to prevent SQL Timeouts or DOS attack from DB
                const int batchSize = 100;
                // Works on a copy so that RemoveRange below shrinks only the local list; if idList
                // is null, this ToList call throws, and the catch logs it before the empty list is
                // returned.
                idList = idList.ToList();
                // Example: 250 ids run as batches of 100 and 100, then 50 in the final call;
                // exactly 100 ids skip the loop and run as one batch.
                while (idList.Count > batchSize)
                {
                    var ids = idList.Take(batchSize).ToList();
                    // Removing the batch just taken leaves the next unread ids at the front of the
                    // list, so no id is queried twice.
                    idList.RemoveRange(0, batchSize);
                    entities.AddRange(GetByRMAItemIdList_retrieve(manager, ids, logger, strategy, exCoreInfo));
                }

                // The remainder, at most batchSize ids, is always queried here, even when it is
                // empty.
                entities.AddRange(GetByRMAItemIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entities;
        }

        /// <summary>
        /// Runs one In query over the given ids; an exception is logged here and an empty list
        /// returned, so a failed batch adds no rows while the caller goes on to the next batch.
        /// </summary>
        private EntityList<viewDefectiveItems> GetByRMAItemIdList_retrieve(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entities = new EntityList<viewDefectiveItems>();

            try
            {
                var query = new RdbQuery(typeof(viewDefectiveItems));
                query.AddClause(viewDefectiveItemsDataRow.RMAItemsIdEntityColumn, EntityQueryOp.In, idList);
                entities = PmUtilities.GetEntities<viewDefectiveItems>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entities;
        }

        public EntityList<viewDefectiveItems> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDefectiveItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            // A null or differently typed searchParams skips the query and returns the empty list
            // without logging.
            if (searchParams is viewDefectiveItemsSearchDTO)
            {
                try
                {
                    // Unlike the dashboard search, no baseline clause is added, so the query
                    // carries only the clauses set below.
                    var query = new RdbQuery(typeof(viewDefectiveItems));
                    var parameters = searchParams as viewDefectiveItemsSearchDTO;
                    
                    // CompanyCode and InvGroupId filter only when above zero; zero or a negative
                    // value leaves that column unfiltered.
                    if (parameters.CompanyCode > 0)
                    {
                        query.AddClause(viewDefectiveItemsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameters.CompanyCode);
                    }
                    
                    if (parameters.InvGroupId > 0)
                    {
                        query.AddClause(viewDefectiveItemsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, parameters.InvGroupId);
                    }
                    
                    // With ShowProcessed false, only rows whose Processed flag is false are
                    // returned; true drops the clause, so processed and unprocessed rows both come
                    // back.
                    if (!parameters.ShowProcessed)
                    {
                        query.AddClause(viewDefectiveItemsDataRow.ProcessedEntityColumn, EntityQueryOp.EQ, false);
                    }

                    return PmUtilities.GetEntities<viewDefectiveItems>(manager, query, strategy, 1);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            return entities;
        }

        public EntityList<viewDefectiveItems> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDefectiveItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            
            try
            {
                // Runs the caller's query unchanged.
                return PmUtilities.GetEntities<viewDefectiveItems>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            
            return entities;
        }
        
        public EntityList<viewDefectiveItems> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDefectiveItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            
            try
            {
                // Same paged read as the dashboard service, with int.MaxValue as the last GetPages
                // argument.
                return PmUtilities.GetPages<viewDefectiveItems>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            
            return entities;
        }
    }
}
