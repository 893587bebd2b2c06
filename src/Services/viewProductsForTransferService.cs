using System;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// A service class for the <see cref="viewProductsForTransfer"/> entity.
    /// </summary>
    public class viewProductsForTransferService : IPersistenceService<viewProductsForTransfer>, IDisposable
    {
        /// <summary>
        /// Fetches a list of <see cref="EntityList<viewProductsForTransfer>"/> corresponding to the company code sent.
        /// </summary>
        /// <param name="manager">A PersistenceManager</param>
        /// <param name="companyCode">The company code</param>
        /// <param name="strategy">The query strategy for query (by default, local only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>The <see cref="viewProductsForTransfer"/></returns>
        public EntityList<viewProductsForTransfer> GetByCompanyCode(PersistenceManager manager,
                                       long companyCode,
                                       ILoggingService logger,
                                       QueryStrategy strategy,
                                       string loggingLevel)
        {
            // An exception is logged and falls through to the empty list at the end.
            try
            {
                // When the manager is not connected, nothing is logged and an empty list is
                // returned.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewProductsForTransfer));
                    return PmUtilities.GetEntities<viewProductsForTransfer>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductsForTransfer>();
        }

        /// <summary>
        /// Fetches a specified <see cref="viewProductsForTransfer"/> corresponding to the ID in question.
        /// </summary>
        /// <param name="manager">A PersistenceManager</param>
        /// <param name="Id">The ID of the viewProductsForTransfer</param>
        /// <param name="strategy">The query strategy for query (by default, local only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>The <see cref="viewProductsForTransfer"/></returns>
        public viewProductsForTransfer GetById(PersistenceManager manager,
                                       long Id,
                                       ILoggingService logger,
                                       QueryStrategy strategy,
                                       string loggingLevel)
        {
            // No connection check is made before this query. Any failure, including a failed cast,
            // is logged and gives null.
            try
            {
                var query = new RdbQuery(typeof(viewProductsForTransfer));
                query.AddClause(viewProductsForTransferDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return (viewProductsForTransfer)manager.GetEntity(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Fetches the <see cref="EntityList<viewProductsForTransfer>"/> using search parameters.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search params.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns>The <see cref="EntityList<viewProductsForTransfer>"/> matching the search criteria</returns>
        public EntityList<viewProductsForTransfer> SearchBy(PersistenceManager manager,
                                                         IDataTransmissionObject searchParams,
                                                         ILoggingService logger,
                                                         QueryStrategy strategy,
                                                         string loggingLevel)
        {
            var resultsList = new EntityList<viewProductsForTransfer>();

            // Connection state is read from manager.IsConnected directly, not through
            // PmUtilities.IsConnected.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }
            else
            {
                try
                {
                    // Search params of any other type return an empty list without querying.
                    if (searchParams is viewProductsForTransferSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewProductsForTransfer));
                            var vSearch = (searchParams as viewProductsForTransferSearchDTO);
                            // Each field that is not null, empty or whitespace adds one clause.
                            // With every field blank the query has no clause and returns every row
                            // of the view.
                            if (!string.IsNullOrWhiteSpace(vSearch.Sku))
                            {
                                // Sku and SkuExtended must match exactly with EQ, while
                                // description, both sizes and color are matched with Contains.
                                query.AddClause(viewProductsForTransferDataRow.SkuEntityColumn, EntityQueryOp.EQ, vSearch.Sku);
                            }
                            if (!string.IsNullOrWhiteSpace(vSearch.SkuExtended))
                            {
                                query.AddClause(viewProductsForTransferDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, vSearch.SkuExtended);
                            }
                            if (!string.IsNullOrWhiteSpace(vSearch.DescriptionContains))
                            {
                                query.AddClause(viewProductsForTransferDataRow.DescriptionEntityColumn, EntityQueryOp.Contains, vSearch.DescriptionContains);
                            }
                            if (!string.IsNullOrWhiteSpace(vSearch.Size1))
                            {
                                query.AddClause(viewProductsForTransferDataRow.Size1EntityColumn, EntityQueryOp.Contains, vSearch.Size1);
                            }
                            if (!string.IsNullOrWhiteSpace(vSearch.Size2))
                            {
                                query.AddClause(viewProductsForTransferDataRow.Size2EntityColumn, EntityQueryOp.Contains, vSearch.Size2);
                            }
                            if (!string.IsNullOrWhiteSpace(vSearch.Color))
                            {
                                query.AddClause(viewProductsForTransferDataRow.ColorEntityColumn, EntityQueryOp.Contains, vSearch.Color);
                            }
                            
                            resultsList = PmUtilities.GetEntities<viewProductsForTransfer>(manager, query, strategy);
                        }
                        catch (Exception ex)
                        {
                            // A failing query is logged here, and resultsList stays the empty list
                            // created above.
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return resultsList;
            }
        }

        /// <summary>
        /// Transform the current query into an <see cref="EntityList<viewProductsForTransfer>"/>
        /// </summary>
        /// <param name="manager">a PersistenceManager</param>
        /// <param name="logger">a LoggingService</param>
        /// <param name="query">an RdbQuery representing the current query</param>
        /// <param name="strategy">The query strategy for query (by default, remote only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>an <see cref="EntityList<viewProductsForTransfer>"/></returns>
        public EntityList<viewProductsForTransfer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductsForTransfer>();
            try
            {
                // No connection check is made here. Any exception from the fetch is logged and an
                // empty list is returned.
                resultsList = PmUtilities.GetEntities<viewProductsForTransfer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;
        }

        /// <summary>
        /// See: http://www.ideablade.com/forum/forum_posts.asp?TID=5486&PN=1
        /// Transforms a PagedQuery into an EntityList
        /// </summary>
        /// <param name="manager">a PersistenceManager</param>
        /// <param name="logger">a LoggingService</param>
        /// <param name="query">a PagedQuery</param>
        /// <param name="strategy">The query strategy for query (by default, remote only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>An <see cref="EntityList<"/> built from the results of the paged query</returns>
        public EntityList<viewProductsForTransfer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductsForTransfer>();
            try
            {
                // No connection check is made here. On failure the exception is logged and the
                // list returned stays empty.
                resultsList = PmUtilities.GetPages<viewProductsForTransfer>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultsList;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
