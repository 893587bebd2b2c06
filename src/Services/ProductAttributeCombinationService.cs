/*
 * Reads ProductAttributeCombination entities through a PersistenceManager: via a search DTO, by
 * id, by a query the caller builds, or in pages. Each method checks the connection through
 * PmUtilities first and returns an empty list or null when there is none. Thrown exceptions are
 * logged at the caller's level and swallowed. GetById is the one method that returns null without
 * logging when disconnected. The class keeps no fields, and Dispose does nothing.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class ProductAttributeCombinationService : IPersistenceService<ProductAttributeCombination>, System.IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Only a ProductAttributeCombinationSearchDTO leads to a query; any other type, or null,
        /// returns the empty list. The query built for it has no clauses, so every
        /// ProductAttributeCombination reachable under the strategy is requested.
        /// </summary>
        public EntityList<ProductAttributeCombination> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductAttributeCombination> oReturnList = new EntityList<ProductAttributeCombination>();
            if(PmUtilities.IsConnected(manager:manager, logger:logger, loggingLevel:loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return oReturnList;
            }

            try
            {
                if (searchParams is ProductAttributeCombinationSearchDTO)
                {
                    // Failures in the cast or query are logged here, so the outer handler only
                    // sees errors from the type test.
                    try
                    {
                        ProductAttributeCombinationSearchDTO oAttributeProductCombinationSearchParams = searchParams as ProductAttributeCombinationSearchDTO;
                        RdbQuery oIdQuery = new RdbQuery(typeof(ProductAttributeCombination));
                        return PmUtilities.GetEntities<ProductAttributeCombination>(manager: manager, query: oIdQuery, strategy: strategy);
                    }
                    catch (System.Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return oReturnList;
        }
        /// <summary>
        /// Runs the caller's query unchanged through PmUtilities.GetEntities; disconnection and
        /// failure both return the same empty list.
        /// </summary>
        public EntityList<ProductAttributeCombination> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductAttributeCombination> oReturnlist = new EntityList<ProductAttributeCombination>();
            if (PmUtilities.IsConnected(manager: manager, logger: logger, loggingLevel: loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return oReturnlist;
            }

            try
            {
                return PmUtilities.GetEntities<ProductAttributeCombination>(manager: manager, query: query, strategy: strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return oReturnlist;
            }
        }

        /// <summary>
        /// When PmUtilities reports no connection, this returns null without the info log the other
        /// methods write. Otherwise it adds an equality clause on the Id column and passes the
        /// query, the strategy and 1 to PmUtilities.GetEntity.
        /// </summary>
        public ProductAttributeCombination GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ProductAttributeCombination));
                    query.AddClause(ProductAttributeCombinationDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ProductAttributeCombination>(manager, query, strategy, 1);
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached when disconnected or after a logged exception, so null alone does not tell
            // the caller which happened.
            return null;
        }

        /// <summary>
        /// Passes the PagedRdbQuery unchanged to PmUtilities.GetPages after the connection check,
        /// which sits outside the try.
        /// </summary>
        public EntityList<ProductAttributeCombination> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductAttributeCombination>();
            }
            try
            {
                return PmUtilities.GetPages<ProductAttributeCombination>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a logged exception from GetPages.
            return new EntityList<ProductAttributeCombination>();
        }
    }
}
