/*
 * Reads ProductAttribute entities through a PersistenceManager supplied by the caller, following
 * the same pattern as the printer services but with no async or type-name lookups. Each method
 * checks IsConnected first, builds or accepts an RdbQuery, and hands it to GetEntities, GetPages
 * or manager.GetEntity. Exceptions are logged at the caller's loggingLevel and give an empty list
 * or null instead of propagating.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Messaging;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data.Common;
using System.Timers;
using static EntityServices.Utilities.PmUtilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Keeps no fields; the constructor and Dispose do nothing, and all state comes in through
    /// method parameters.
    /// </summary>
    public class ProductAttributeService : IPersistenceService<ProductAttribute>, IDisposable
    {
        public ProductAttributeService() { }
        public void Dispose()
        {
        }

        /// <summary>
        /// Unlike the printer services, this method has no second IsConnected check: after the
        /// helper passes, it queries IdEntityColumn equal to Id and returns manager.GetEntity's
        /// result.
        /// </summary>
        public ProductAttribute GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }
                var query = new RdbQuery(typeof(ProductAttribute));
                query.AddClause(ProductAttributeDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<ProductAttribute>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Only a ProductAttributeSearchDTO builds a query; other objects or null return the empty
        /// list created above.
        /// </summary>
        public EntityList<ProductAttribute> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ProductAttribute>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                if (searchParams is ProductAttributeSearchDTO)
                {
                    try
                    {
                        // Counts each filter clause added below; the count is checked before the
                        // query runs.
                        int neededAndClauses = 0;

                        var search = searchParams as ProductAttributeSearchDTO;
                        var query = new RdbQuery(typeof(ProductAttribute));
                        // DisplayName is matched against the Name column; null, empty or
                        // whitespace-only values add no clause.
                        if (!string.IsNullOrWhiteSpace(search.DisplayName)) { query.AddClause(ProductAttributeDataRow.NameEntityColumn, EntityQueryOp.EQ, search.DisplayName); neededAndClauses = neededAndClauses + 1; }
                        // ExcludeInactive adds a clause requiring Inactive to be false; when it is
                        // not set, inactive attributes are not filtered out.
                        if (search.ExcludeInactive) { query.AddClause(ProductAttributeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false); neededAndClauses = neededAndClauses + 1; }

                        if (neededAndClauses > 2) { query.AddOperator(EntityBooleanOp.And); }

                        return GetEntities<ProductAttribute>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the search block is logged here and does not reach
                        // the outer catch; the empty list is then returned.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Runs a query built by the caller, unchanged; a failure is logged and yields an empty
        /// list.
        /// </summary>
        public EntityList<ProductAttribute> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ProductAttribute>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetEntities<ProductAttribute>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Hands the PagedRdbQuery to GetPages behind the same connection guard; failures give an
        /// empty list.
        /// </summary>
        public EntityList<ProductAttribute> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ProductAttribute>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetPages<ProductAttribute>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }
    }
}
