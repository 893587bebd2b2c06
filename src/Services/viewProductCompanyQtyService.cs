/*
 * Reads rows of the viewProductCompanyQty view through an IdeaBlade PersistenceManager, using the
 * same RdbQuery and PmUtilities calls as the catalog service but with fewer lookups. Rows can be
 * looked up by Id, by a search DTO's ProductId, by an id list in batches of 400, or by a query the
 * caller has built, paged or not. Error handling differs by method: GetById lets exceptions reach
 * the caller, while the others log them and return an empty list. SearchBy checks
 * manager.IsConnected and ToEntityListPaged checks PmUtilities.IsConnected before querying. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class viewProductCompanyQtyService : IPersistenceService<viewProductCompanyQty>, IDisposable
    {
        #region IDisposable
        public void Dispose()
        {
            // No unmanaged resources at this time
        }
        #endregion IDisposable

        #region GetById
        /// <summary>
        /// Unlike the other lookups in this class, this one has no try/catch, so a query exception
        /// goes straight to the caller.
        /// </summary>
        public viewProductCompanyQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //Setup Query
            RdbQuery query = new RdbQuery(typeof(viewProductCompanyQty));
            query.AddClause(viewProductCompanyQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

            //Query the db.
            return manager.GetEntity<viewProductCompanyQty>(query, strategy);
        }
        #endregion GetById

        #region SearchBy

        /// <summary>
        /// Returns rows whose Id column equals the DTO's ProductId, and the clause is added even
        /// when ProductId is 0. Any other DTO type, a disconnected manager or a query error gives
        /// an empty list.
        /// </summary>
        public EntityList<viewProductCompanyQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewProductCompanyQty>();

            //Quit if we are not connected to the DB.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            //Put Search Param DTO in the writable form.
            try
            {
                if (searchParams is viewProductCompanyQtySearchDTO)
                {
                    try
                    {
                        var typedSearch = searchParams as viewProductCompanyQtySearchDTO;

                        //Setup Query                    
                        RdbQuery query = new RdbQuery(typeof(viewProductCompanyQty));
                        query.AddClause(viewProductCompanyQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, typedSearch.ProductId);
                        return PmUtilities.GetEntities<viewProductCompanyQty>(manager, query, strategy, 1);
                    } //end 'inner' try
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                } //end 'if' 
            } //end 'outer' try
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        #endregion SearchBy
        #region EntityList --> EntityList (Paged / Non-Paged)

        /// <summary>
        /// Runs the caller's query as given. A failure is logged and returns an empty list.
        /// </summary>
        public EntityList<viewProductCompanyQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductCompanyQty> result = new EntityList<viewProductCompanyQty>();
            try
            {
                //Query
                return PmUtilities.GetEntities<viewProductCompanyQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
        #endregion EntityList --> EntityList (Paged / Non-Paged)

        #region GetByIdList
        /// <summary>
        /// Batches of 400 ids; the caller's idList is left unchanged. Example: 900 ids are fetched
        /// as 400, 400, then 100.
        /// </summary>
        public EntityList<viewProductCompanyQty> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The result list is created inside the try, so an exception caught here returns a
            // fresh empty list and drops the batches already gathered. The catalog service instead
            // returns whatever it had collected.
            try
            {
                var result = new EntityList<viewProductCompanyQty>();
                // Prep for large returns
                var batchSize = 400;
                // The copy is what RemoveRange trims below. With exactly 400 ids, the loop is
                // skipped and the single final call takes all of them.
                idList = idList.ToList();
                while (idList.Count > batchSize)
                {
                    var idListBatch = idList.Take(batchSize).ToList();       // Get batch in question
                    idList.RemoveRange(0, batchSize);                         // Remove existing batch

                    result.AddRange(GetByIdList_batch(manager, idListBatch, logger, strategy, loggingLevel));       // Add Batch to result
                }
                result.AddRange(GetByIdList_batch(manager, idList, logger, strategy, loggingLevel));            // Add any remaining batches to result
                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewProductCompanyQty>();
            }
        }

        /// <summary>
        /// Runs one batch as an In clause on Id. A failure is logged and returns an empty list, so
        /// GetByIdList goes on with the remaining batches.
        /// </summary>
        private EntityList<viewProductCompanyQty> GetByIdList_batch(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                //Setup Query
                RdbQuery query = new RdbQuery(typeof(viewProductCompanyQty));
                query.AddClause(viewProductCompanyQtyDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                //Query the db.
                return PmUtilities.GetEntities<viewProductCompanyQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewProductCompanyQty>();
            }
        }
        #endregion GetByIdList

        /// <summary>
        /// Checks the connection through PmUtilities.IsConnected and then logs its own
        /// not-connected message. GetPages is called without the page-count argument that the
        /// catalog service passes. Any exception is logged and returns an empty list.
        /// </summary>
        public EntityList<viewProductCompanyQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductCompanyQty>();
            }
            try
            {
                return PmUtilities.GetPages<viewProductCompanyQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductCompanyQty>();
        }
    }
}
