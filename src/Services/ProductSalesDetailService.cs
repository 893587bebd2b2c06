/*
 * Reads ProductSalesDetail entities through a PersistenceManager in several ways: by id, from a
 * plain or paged query the caller supplies, or through SearchBy with a
 * ProductSalesDetailSearchDTO. Each method checks the connection with PmUtilities.IsConnected
 * before querying. A lost connection or a thrown exception becomes an empty list, or null from
 * GetById, after being logged. The class holds no state, so calls can come in any order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class ProductSalesDetailService : IPersistenceService<ProductSalesDetail>
    {
        /// <summary>
        /// Acts only on a ProductSalesDetailSearchDTO. Any other type, or null, returns the empty
        /// list created first.
        /// </summary>
        public EntityList<ProductSalesDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductSalesDetail> results = new EntityList<ProductSalesDetail>() { };
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is ProductSalesDetailSearchDTO)
                {
                    try
                    {
                        int whereCount = 0;
                        ProductSalesDetailSearchDTO finalSearchParams = searchParams as ProductSalesDetailSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(ProductSalesDetail));

                        // An Id of zero or less adds no clause, so the query runs with no filter
                        // and returns every ProductSalesDetail it reaches. For example, Id 12
                        // fetches only row 12, while Id 0 fetches all rows.
                        if (finalSearchParams.Id > 0)
                        {
                            query.AddClause(ProductSalesDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, finalSearchParams.Id);
                            whereCount++;
                        }

                        return PmUtilities.GetEntities<ProductSalesDetail>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // An error while building or running the query is logged here, and the
                        // method falls through to return the empty list created at the start.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        /// <summary>
        /// Runs the caller's query unchanged. All filtering is the caller's job.
        /// </summary>
        public EntityList<ProductSalesDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductSalesDetail> results = new EntityList<ProductSalesDetail>() { };
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<ProductSalesDetail>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        public void Dispose()
        {
            //Using query strategies so no need to clean up query object
        }

        /// <summary>
        /// Builds an equality query on Id and returns the single entity from PmUtilities.GetEntity.
        /// It returns null when the manager is not connected or the query throws.
        /// </summary>
        public ProductSalesDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ProductSalesDetail));
                    query.AddClause(ProductSalesDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ProductSalesDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paging is defined entirely by the PagedRdbQuery passed in. Errors and a lost connection
        /// both give an empty list.
        /// </summary>
        public EntityList<ProductSalesDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductSalesDetail>();
            }
            try
            {
                return PmUtilities.GetPages<ProductSalesDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductSalesDetail>();
        }
    }
}
