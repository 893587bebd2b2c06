/*
 * Reads viewSelectProductsToTransfer rows through an IdeaBlade PersistenceManager: one row by its
 * Id column, a filtered and paged search, or any query the caller builds, plain or paged. Every
 * method first calls PmUtilities.IsConnected. When the manager is not connected, the method logs
 * at info level and returns null or an empty EntityList without querying. Query errors are caught
 * and logged, so callers get the same null or empty result instead of an exception. The class has
 * no fields and its Dispose is empty, so instances carry no state between calls.
 */
using System;
using Newtonsoft.Json;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;


namespace EntityServices.Services
{
    /// <summary>
    /// viewSelectProductsToTransfer Service
    /// </summary>
    public class viewSelectProductsToTransferService : IPersistenceService<viewSelectProductsToTransfer>, IDisposable
    {
        #region Dispose
        public void Dispose()
        {
        }
        #endregion Dispose


        #region GetById
        /// <summary>
        /// Returns one instance by Id.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public viewSelectProductsToTransfer GetById(PersistenceManager manager,
                                                  long Id,
                                                  ILoggingService logger,
                                                  QueryStrategy strategy,
                                                  string loggingLevel)
        {
            // The check runs before any query is built, so a disconnected manager yields null
            // without touching the database.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewSelectProductsToTransfer));
                // Exact match on the Id column of the view. The caller gets null both when the
                // manager is disconnected and when the query throws.
                query.AddClause(viewSelectProductsToTransferDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewSelectProductsToTransfer>(query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        #endregion  // GetById


        #region Search
        /// <summary>
        /// Returns a collection containing the records corresponding to the specified search criteria
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public EntityList<viewSelectProductsToTransfer> SearchBy(PersistenceManager manager,
                                    IDataTransmissionObject searchParams,
                                    ILoggingService logger,
                                    QueryStrategy strategy,
                                    string loggingLevel)
        {
            EntityList<viewSelectProductsToTransfer> entities = new EntityList<viewSelectProductsToTransfer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // A null value or a different DTO type skips the query, and the method returns the
                // empty list without a log entry.
                if (searchParams is viewSelectProductsToTransferSearchDTO)
                {
                    try
                    {
                        viewSelectProductsToTransferSearchDTO dto = (viewSelectProductsToTransferSearchDTO)searchParams;
                        RdbQuery query = new RdbQuery(typeof(viewSelectProductsToTransfer));
                        // An InvGroupId of zero or less leaves the group unfiltered.
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(viewSelectProductsToTransferDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }
                        if (dto.ModifyDate != null)
                        {
                            // GT makes this a strict lower bound, so rows whose ModifyDate equals
                            // the given value are left out.
                            query.AddClause(viewSelectProductsToTransferDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, dto.ModifyDate);
                        }
                        // Only a true flag adds a filter. False adds no clause, so rows with
                        // either AllowOnTransfer value come back, not only the disallowed ones.
                        if(dto.AllowOnTransfer)
                        {
                            query.AddClause(viewSelectProductsToTransferDataRow.AllowOnTransferEntityColumn, EntityQueryOp.EQ, true);
                        }
                        // Paging:
                        PagedRdbQuery pagedRdbQuery = new PagedRdbQuery(query) { PageSize = dto.PageSize, PagesShouldOverlap = false };
                        // Calls PmUtilities.GetPages directly rather than through
                        // ToEntityListPaged, so no second connection check is made. The page size
                        // comes from the DTO, and pages do not overlap.
                        entities = PmUtilities.GetPages<viewSelectProductsToTransfer>(manager, pagedRdbQuery, strategy, Int32.MaxValue);
                        // Because of this return, the final return of the method is reached only
                        // after a failure or a wrong DTO type, and in both cases it returns the
                        // empty list.
                        return entities;
                    } catch (Exception ex) {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
        #endregion  // Search
        
        #region ToEntityList(query)
        public EntityList<viewSelectProductsToTransfer> ToEntityList(PersistenceManager manager,
                                        ILoggingService logger,
                                        RdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewSelectProductsToTransfer> entities = new EntityList<viewSelectProductsToTransfer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Runs the caller's query as given, after the connection check. If the query
                // throws, the empty list made at the start is returned.
                entities = PmUtilities.GetEntities<viewSelectProductsToTransfer>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityList(query)
        
        #region ToEntityListPaged(query)
        public EntityList<viewSelectProductsToTransfer> ToEntityListPaged(PersistenceManager manager,
                                        ILoggingService logger,
                                        PagedRdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewSelectProductsToTransfer> entities = new EntityList<viewSelectProductsToTransfer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Works like ToEntityList but takes a PagedRdbQuery, passing Int32.MaxValue as the
                // last argument of GetPages, as SearchBy does.
                entities = PmUtilities.GetPages<viewSelectProductsToTransfer>(manager, query, strategy, Int32.MaxValue);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityListPaged(query)
    }
}
