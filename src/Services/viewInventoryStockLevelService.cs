/*
 * Reads viewInventoryStockLevel entities through an IdeaBlade PersistenceManager in several ways:
 * by id, by a list of product ids, by inventory-group search parameters, or by a query the caller
 * has built, either plain or paged. Each method first checks the connection with
 * PmUtilities.IsConnected. If that check fails, it logs and returns null or an empty list without
 * querying. Exceptions are caught, logged through the supplied ILoggingService and turned into the
 * same null or empty result, so a caller cannot tell a failure from no matches. The class keeps no
 * state, and the manager, logger, strategy and logging level arrive with every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class viewInventoryStockLevelService : IPersistenceService<viewInventoryStockLevel>, IDisposable
    {
        /// <summary>
        /// Nothing is released here because the class has no fields, and it never disposes the
        /// manager that is passed into each method.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null both when the manager is disconnected and when the query throws.
        /// </summary>
        public viewInventoryStockLevel GetById(PersistenceManager manager, long Id, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewInventoryStockLevel));
                // Filters on equality with the Id column, so at most the row with that id is asked
                // for.
                query.AddClause(viewInventoryStockLevelDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewInventoryStockLevel>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        
        /// <summary>
        /// Rows from each batch are appended in batch order, so the result keeps the batches' order
        /// but not necessarily the order of the ids.
        /// </summary>
        public EntityList<viewInventoryStockLevel> GetByProductIdList(PersistenceManager manager, List<long> productIdList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInventoryStockLevel> items = new EntityList<viewInventoryStockLevel>();
    
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return items; 
            }

            try
            {
                const int batchSize = 50;
                // Copying first lets the loop below consume the list. A null list makes ToList
                // throw, which the catch turns into an empty result.
                productIdList = productIdList.ToList();
        
                // The loop runs only while more than 50 ids remain. For example, 120 ids give two
                // loop batches of 50, and the call after the loop fetches the last 20. Exactly 50
                // ids skip the loop and make a single call.
                while (productIdList.Count > batchSize)
                {
                    var chunk = productIdList.Take(batchSize).ToList();
            
                    // This removes the batch from the copy; the caller's own list is left
                    // unchanged.
                    productIdList.RemoveRange(0, batchSize);

                    // The helper catches its own query errors and returns an empty list, so a
                    // failing batch adds no rows while later batches still run.
                    items.AddRange(GetByProductIdList_retrieve(manager,chunk ,logger, strategy, loggingLevel));
                }


                // This call takes whatever is left after the loop, which is between 0 and 50 ids.
                items.AddRange(GetByProductIdList_retrieve(manager, productIdList, logger, strategy, loggingLevel));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                
            }
            return items;
        }
        
        /// <summary>
        /// Runs one In query for a single batch, and checks the connection again for each batch.
        /// </summary>
        private EntityList<viewInventoryStockLevel> GetByProductIdList_retrieve(
            PersistenceManager manager, 
            List<long> productIdList, 
            ILoggingService logger, 
            QueryStrategy strategy, 
            string loggingLevel)
        {
            EntityList<viewInventoryStockLevel> items = new EntityList<viewInventoryStockLevel>();
    
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return items; 
            }

            try
            {   
                RdbQuery query = new RdbQuery(typeof(viewInventoryStockLevel));
                // Matches every row whose ProductId is in the given list.
                query.AddClause(viewInventoryStockLevelDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIdList);
                return PmUtilities.GetEntities<viewInventoryStockLevel>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                
            }
            return items;
        }
        
        /// <summary>
        /// Only a viewInventoryStockLevelSearchDTO is acted on. Any other type, or null, falls
        /// through to the empty list.
        /// </summary>
        public EntityList<viewInventoryStockLevel> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInventoryStockLevel> items = new EntityList<viewInventoryStockLevel>();
    
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return items; 
            }
            
            try
            {
                if (searchParams is viewInventoryStockLevelSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewInventoryStockLevel));
                        viewInventoryStockLevelSearchDTO searchQuery = searchParams as viewInventoryStockLevelSearchDTO;
                        // When the group-id list is null or empty, no clause is added, so the
                        // query returns every row in the view.
                        if (searchQuery.InvGroupIds != null && searchQuery.InvGroupIds.Count > 0)
                        {
                            query.AddClause(viewInventoryStockLevelDataRow.InvGroupidEntityColumn, EntityQueryOp.In,
                                searchQuery.InvGroupIds);
                        }

                        return PmUtilities.GetEntities<viewInventoryStockLevel>(manager, query, strategy);
                    }
                    catch (System.Exception ex)
                    {
                        // This inner catch logs and lets execution fall through to the empty list,
                        // so the outer catch only sees errors raised outside it.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                
            }
            return items;
        }

        /// <summary>
        /// Runs the caller's query exactly as given, without adding any clauses.
        /// </summary>
        public EntityList<viewInventoryStockLevel> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInventoryStockLevel> items = new EntityList<viewInventoryStockLevel>();
    
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return items; 
            }

            try
            {
                return PmUtilities.GetEntities<viewInventoryStockLevel>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                
            }
            return items;
        }

        /// <summary>
        /// Which page is returned is decided by the PagedRdbQuery passed in, and
        /// PmUtilities.GetPages executes it.
        /// </summary>
        public EntityList<viewInventoryStockLevel> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInventoryStockLevel> items = new EntityList<viewInventoryStockLevel>();
    
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return items; 
            }

            try
            {
                return PmUtilities.GetPages<viewInventoryStockLevel>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                
            }
            return items;
        }
    }
}
