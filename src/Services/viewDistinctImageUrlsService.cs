namespace EntityServices.Services
{
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using System;
    using DTO;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;

    /// <summary>
    /// This is the persitence service for the entity 'viewDistinctImageUrls'. Use this class to perform
    /// fetch operations on this entity.
    /// </summary>
    /// <remarks>Entity Name: 'viewDistinctImageUrls'; Fileformatversion: '2.1'; Generated Date: '7/8/2024 6:28:47 PM'.</remarks>
    public class viewDistinctImageUrlsService : IPersistenceService<viewDistinctImageUrl>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Retrieves a EntityList of all 'viewDistinctImageUrls'.
        /// <example>Delegate defination : RetrieveByAttributeDelegate(manager, CompanyCode, logger, strategy)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="companyCode">Target 'CompanyCode' value</param>
        /// <param name="logger">The Logger</param>
        /// <param name="strategy">'QueryStrategy' strategy for fetching the entityList including its expanded relations (if any)</param>
        /// <returns> EntityList of 'viewDistinctImageUrls'. </returns>
        public EntityList<viewDistinctImageUrl> GetByCompanyCode(
            PersistenceManager manager,
            long companyCode,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                // When not connected, a fresh empty list is returned rather than null, which
                // matches the error path below.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewDistinctImageUrl>();
                }

                if (manager.IsConnected)
                {
                    // The companyCode argument is never used, so every row of the view is returned
                    // no matter which company is asked for.
                    return manager.GetEntities<viewDistinctImageUrl>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewDistinctImageUrl>();
        }

        /// <summary>
        /// Retrieves a EntityList of 'viewDistinctImageUrls' from the db.
        /// <example>Delegate defination : RetrieveBySearchParamsDelegate(manager, searchParams, logger)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager</param>
        /// <param name="searchParams">List of DTO objects that contains the the search parameters</param>
        /// <returns>EntityList of 'viewDistinctImageUrls'. </returns>
        public EntityList<viewDistinctImageUrl> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewDistinctImageUrl>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // The DTO only gates the call and none of its fields narrow the query, so any
                // BaseSearchDTO returns all rows. Other DTO types get an empty list.
                if (searchParams is BaseSearchDTO dto)
                {
                    try
                    {
                        // The inner catch logs the failure and falls through to the outer return,
                        // so the caller gets the empty list.
                        return manager.GetEntities<viewDistinctImageUrl>(strategy);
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

            return ret;
        }

        /// <summary>
        /// Retrieves a EntityList of 'viewDistinctImageUrls' for the input non-primitive expression.
        /// <example>Delegate defination : RetrieveEntitiesDelegate(manager, RdbQuery)</example>
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <param name="logger">The Logger</param>
        /// <param name="query">'RdbQuery' query.</param>
        /// <returns> EntityList of 'viewDistinctImageUrls'. </returns>
        public EntityList<viewDistinctImageUrl> ToEntityList(
            PersistenceManager manager, 
            ILoggingService logger,
            RdbQuery query, 
            QueryStrategy strategy,
            string loggingLevel)
        {
            var ret = new EntityList<viewDistinctImageUrl>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // The caller's query runs as given. Not being connected and failures both produce
                // an empty list.
                return PmUtilities.GetEntities<viewDistinctImageUrl>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return ret;
        }

        public viewDistinctImageUrl GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewDistinctImageUrl> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewDistinctImageUrl>();
            }
            try
            {
                return PmUtilities.GetPages<viewDistinctImageUrl>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewDistinctImageUrl>();
        }
    }
}
