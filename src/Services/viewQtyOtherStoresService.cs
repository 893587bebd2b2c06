/*
 * Looks up viewQtyOtherStores entities through an IdeaBlade PersistenceManager. It can look up one
 * row by its InvStoreQtyId, search with a DTO that filters on product and inventory groups, or run
 * a query the caller has built, paged or not. Every method checks the connection first. A
 * disconnected manager or a thrown query gives null from GetById and an empty EntityList from the
 * others. Errors are logged through the caller's ILoggingService instead of being thrown.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Keeps no state: all context arrives as method arguments, and Dispose has nothing to release.
    /// </summary>
    public class viewQtyOtherStoresService : IPersistenceService<viewQtyOtherStores>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// The id is matched against InvStoreQtyId, not ProductId; lookups by product go through
        /// SearchBy.
        /// </summary>
        public viewQtyOtherStores GetById(PersistenceManager manager, long Id, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery entityQuery = new RdbQuery(typeof(viewQtyOtherStores));
                entityQuery.AddClause(viewQtyOtherStoresDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQtyOtherStores>(entityQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached only after the catch has logged an exception.
            return null;
        }

        /// <summary>
        /// Only a viewQtyOtherStoresSearchDTO is handled. Any other object, including null, gets
        /// the empty list without any log entry.
        /// </summary>
        public EntityList<viewQtyOtherStores> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQtyOtherStores> result = new EntityList<viewQtyOtherStores>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is viewQtyOtherStoresSearchDTO)
                {
                    try
                    {
                        RdbQuery entityQuery = new RdbQuery(typeof(viewQtyOtherStores));
                        viewQtyOtherStoresSearchDTO inSearchParams = searchParams as viewQtyOtherStoresSearchDTO;

                        // A ProductId of zero or below counts as unset and adds no clause.
                        if (inSearchParams.ProductId > 0)
                        {
                            entityQuery.AddClause(viewQtyOtherStoresDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, inSearchParams.ProductId);
                        }

                        // A non-empty InvGroupIds adds an In clause on InvGroupId, and an empty
                        // one leaves groups unfiltered. A null one makes Count() throw; the inner
                        // catch logs that, and the empty list is returned.
                        if (inSearchParams.InvGroupIds.Count() > 0)
                        {
                            entityQuery.AddClause(viewQtyOtherStoresDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, inSearchParams.InvGroupIds);
                        }

                        // With neither filter set, the query goes out with no clause.
                        return PmUtilities.GetEntities<viewQtyOtherStores>(manager, entityQuery, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Runs the caller's query unchanged and adds only the connection check and logging around
        /// PmUtilities.GetEntities.
        /// </summary>
        public EntityList<viewQtyOtherStores> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQtyOtherStores> result = new EntityList<viewQtyOtherStores>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<viewQtyOtherStores>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Wraps a PagedRdbQuery the same way, passing it to PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewQtyOtherStores> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQtyOtherStores> result = new EntityList<viewQtyOtherStores>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetPages<viewQtyOtherStores>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
    }
}
