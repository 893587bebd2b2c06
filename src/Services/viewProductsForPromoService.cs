/*
 * Reads rows of the viewProductsForPromo entity through a PersistenceManager the caller passes in.
 * Each query method first calls PmUtilities.IsConnected. When the manager is not connected, it
 * logs an info message and returns null or an empty list without querying. GetById and SearchBy
 * build their own RdbQuery, while ToEntityList and ToEntityListPaged run one the caller supplies.
 * Exceptions are logged and replaced by null or an empty list.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// All inputs arrive as method arguments, so the class keeps nothing between calls.
    /// </summary>
    public class viewProductsForPromoService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewProductsForPromo>
    {
        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the Id column and loads a single entity through manager.GetEntity. It returns
        /// null when the manager is not connected or when the query throws, so callers cannot tell
        /// those cases apart from the return value.
        /// </summary>
        public RT2_5.Models.viewProductsForPromo GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForPromo));
                queryBuilder.AddClause(RT2_5.Models.viewProductsForPromoDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);


                return manager.GetEntity<RT2_5.Models.viewProductsForPromo>(queryBuilder, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);

                return null;
            }
        }

        /// <summary>
        /// Only a viewProductsForPromoSearchDTO is recognised. Any other object, or null, returns
        /// the empty list, as does a disconnected manager.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> result = new EntityList<RT2_5.Models.viewProductsForPromo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is EntityServices.DTO.viewProductsForPromoSearchDTO)
                {
                    try
                    {
                        IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductsForPromo));
                        EntityServices.DTO.viewProductsForPromoSearchDTO input = searchParams as EntityServices.DTO.viewProductsForPromoSearchDTO;
                        // When ExcludeInactive is true, only rows whose Inactive is false are
                        // kept. When it is false, no clause is added, so the query runs unfiltered
                        // and returns active and inactive rows alike.
                        if (input.ExcludeInactive)
                        {
                            queryBuilder.AddClause(RT2_5.Models.viewProductsForPromoDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, false);
                        }
                        // A failure here is caught by the inner catch, so result keeps its empty
                        // list.
                        result = PmUtilities.GetEntities<RT2_5.Models.viewProductsForPromo>(manager, queryBuilder, strategy);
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
        /// Applies the same connection check as GetById, then runs the caller's query. Failures are
        /// logged and leave the empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> result = new EntityList<RT2_5.Models.viewProductsForPromo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetEntities<RT2_5.Models.viewProductsForPromo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
        /// <summary>
        /// Applies the same connection check, then pages the caller's PagedRdbQuery through
        /// PmUtilities.GetPages with int.MaxValue as the last argument. A failure is logged and
        /// leaves the empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductsForPromo> result = new EntityList<RT2_5.Models.viewProductsForPromo>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetPages<RT2_5.Models.viewProductsForPromo>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
    }
}
