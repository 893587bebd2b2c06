/*
 * Looks up WebQtyPushRequest entities through an IdeaBlade PersistenceManager, by id, by a filter
 * DTO, or by a query the caller already built. Each lookup has a logged form, which catches
 * exceptions, reports them to the ILoggingService and returns null or an empty list. The id lookup
 * and the DTO search also have a bare form that lets exceptions reach the caller. Both DTO
 * searches turn each positive id field and a non-null IsProcessed into an equality clause, but
 * only the logged one orders by creation date and reads in pages.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services {
    /// <summary>
    /// Holds no state; every method works only on the manager and query it is given.
    /// </summary>
    public class WebQtyPushRequestService : IPersistenceService<WebQtyPushRequest> {

        /// <summary>
        /// Nothing is held, so there is nothing to release.
        /// </summary>
        public void Dispose() {
        }

        /// <summary>
        /// Runs an equality query on the id column. The `as` cast turns a result of any other type
        /// into null, and any exception is logged and also yields null, so callers cannot tell a
        /// failure from a missing row.
        /// </summary>
        public WebQtyPushRequest GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
            try {
                RdbQuery query = new RdbQuery(typeof(WebQtyPushRequest));
                query.AddClause(WebQtyPushRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity(query, strategy) as WebQtyPushRequest;
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Same query as GetById, but exceptions propagate to the caller.
        /// </summary>
        public WebQtyPushRequest GetByIdNoLogging(PersistenceManager manager, long Id, QueryStrategy strategy) {
            RdbQuery query = new RdbQuery(typeof(WebQtyPushRequest));
            query.AddClause(WebQtyPushRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity(query, strategy) as WebQtyPushRequest;
        }

        public EntityList<WebQtyPushRequest> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams
            , ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
            EntityList<WebQtyPushRequest> entityList = new EntityList<WebQtyPushRequest>();

            // A disconnected manager is reported at info level and gives an empty list rather than
            // an error.
            if (!manager.IsConnected) {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try {
                // A DTO of any other type, or null, skips the query and returns the empty list
                // without logging.
                if (searchParams is WebQtyPushRequestSearchDTO) {
                    try {
                        RdbQuery query = new RdbQuery(typeof(WebQtyPushRequest));
                        WebQtyPushRequestSearchDTO dto = searchParams as WebQtyPushRequestSearchDTO;
                        // Zero or negative ids mean no filter. For example, CompanyCode 5,
                        // InvGroupId 0 and ProductId 7 add only the CompanyCode = 5 and ProductId
                        // = 7 clauses.
                        if (dto.CompanyCode > 0) {
                            query.AddClause(WebQtyPushRequestDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }
                        if (dto.InvGroupId > 0) {
                            query.AddClause(WebQtyPushRequestDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }
                        if (dto.InvStoreQtyId > 0) {
                            query.AddClause(WebQtyPushRequestDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, dto.InvStoreQtyId);
                        }
                        if (dto.ProductId > 0) {
                            query.AddClause(WebQtyPushRequestDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                        }
                        // IsProcessed is filtered only when set, so null matches both processed
                        // and unprocessed rows.
                        if (dto.IsProcessed != null) query.AddClause(WebQtyPushRequestDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);
                        // A fixed creation-date order keeps each row in the same place from one
                        // page request to the next, and pages are requested without overlap.
                        query.AddOrderBy(WebQtyPushRequestDataRow.CreateDateEntityColumn);
                        PagedRdbQuery pagedQuery = new PagedRdbQuery(query) {
                            PageSize = dto.PageSize,
                            PagesShouldOverlap = false
                        };
                        // The DTO's MaxPages is handed to GetPages together with the paged query,
                        // unlike ToEntityListPaged without a page count.
                        var maxPages = dto.MaxPages;
                        entityList.AddRange(PmUtilities.GetPages<WebQtyPushRequest>(manager, pagedQuery, strategy, maxPages));
                        return entityList;
                    } catch (Exception ex) {
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
                    }
                }
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Builds the same filters as the logged overload but reads them in one unpaged, unordered
        /// GetEntities call, and exceptions propagate.
        /// </summary>
        public EntityList<WebQtyPushRequest> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy) {
            EntityList<WebQtyPushRequest> entityList = new EntityList<WebQtyPushRequest>();

            if (!manager.IsConnected)
                return entityList;


            if (searchParams is WebQtyPushRequestSearchDTO) {
                RdbQuery query = new RdbQuery(typeof(WebQtyPushRequest));
                WebQtyPushRequestSearchDTO dto = searchParams as WebQtyPushRequestSearchDTO;
                if (dto.CompanyCode > 0) {
                    query.AddClause(WebQtyPushRequestDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                }
                if (dto.InvGroupId > 0) {
                    query.AddClause(WebQtyPushRequestDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                }
                if (dto.InvStoreQtyId > 0) {
                    query.AddClause(WebQtyPushRequestDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, dto.InvStoreQtyId);
                }
                if (dto.ProductId > 0) {
                    query.AddClause(WebQtyPushRequestDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                }
                if (dto.IsProcessed != null) query.AddClause(WebQtyPushRequestDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);
                return PmUtilities.GetEntities<WebQtyPushRequest>(manager, query, strategy);
            } else
                return entityList;
        }

        /// <summary>
        /// Runs a caller-built query; on failure the error is logged and the empty list made
        /// beforehand is returned.
        /// </summary>
        public EntityList<WebQtyPushRequest> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel) {
            EntityList<WebQtyPushRequest> entityList = new EntityList<WebQtyPushRequest>();
            try {
                return PmUtilities.GetEntities<WebQtyPushRequest>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Reads the caller's paged query through GetPages with no page count.
        /// </summary>
        public EntityList<WebQtyPushRequest> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WebQtyPushRequest> entityList = new EntityList<WebQtyPushRequest>();
            try {
                return PmUtilities.GetPages<WebQtyPushRequest>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return entityList;
        }
        /// <summary>
        /// Like the overload above, but passes maxPages on to GetPages.
        /// </summary>
        public EntityList<WebQtyPushRequest> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
            EntityList<WebQtyPushRequest> entityList = new EntityList<WebQtyPushRequest>();
            try
            {
                return PmUtilities.GetPages<WebQtyPushRequest>(manager, query, strategy, maxPages);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return entityList;
        }
    }
}
