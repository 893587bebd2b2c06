using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;
using EntityServices.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;
using RT2_5.Models;

namespace EntityServices.Services
{
    /// <summary>
    /// Service class providing methods to query and retrieve <see cref="viewWebQtyPushRequest_Octopus"/> objects from the database.
    /// </summary>
    /// <remarks>
    /// This service encapsulates logic for fetching individual items, filtering by multiple search criteria,
    /// and translating RDB results into <see cref="EntityList{viewWebQtyPushRequest_Octopus}"/> instances.
    /// </remarks>
    public class viewWebQtyPushRequest_OctopusService : IPersistenceService<viewWebQtyPushRequest_Octopus>
    {
        /// <summary>
        /// Disposes of any unmanaged resources or related resources held by this instance.
        /// </summary>
        /// <remarks>
        /// This service holds no resources, so nothing is released.
        /// </remarks>
        public void Dispose()
        { }

        /// <summary>
        /// Retrieves a single <see cref="viewWebQtyPushRequest_Octopus"/> by its unique ID, using the provided query strategy.
        /// </summary>
        /// <param name="Id">The unique identifier of the viewWebQtyPushRequest_Octopus.</param>
        /// <param name="manager">The PersistenceManager used to execute the query.</param>
        /// <param name="strategy">The QueryStrategy to load the entity.</param>
        /// <returns>The viewWebQtyPushRequest_Octopus entity if found; otherwise, null.</returns>
        public viewWebQtyPushRequest_Octopus GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            // A disconnected manager gives null, the same as an id with no row. The caller cannot
            // tell the two apart; the state is only logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewWebQtyPushRequest_Octopus));
                    query.AddClause(viewWebQtyPushRequest_OctopusDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewWebQtyPushRequest_Octopus>(query, strategy);
                }
                catch (Exception ex)
                {
                    // Query failures are logged and fall through to the null return rather than
                    // propagating.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }


        /// <summary>
        /// Searches for <see cref="viewWebQtyPushRequest_Octopus"/> entities based on the specified criteria.
        /// </summary>
        /// <param name="manager">The PersistenceManager used to execute the query.</param>
        /// <param name="searchParams">The search criteria; only a WebQtyPushRequestSearchDTO is used.</param>
        /// <returns>The matching viewWebQtyPushRequest_Octopus entities, or an empty list.</returns>
        public EntityList<viewWebQtyPushRequest_Octopus> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Octopus> entities = new EntityList<viewWebQtyPushRequest_Octopus>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null or differently typed searchParams fails this test and yields an empty
                // list with nothing logged.
                if (searchParams is WebQtyPushRequestSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewWebQtyPushRequest_Octopus));
                        WebQtyPushRequestSearchDTO search = searchParams as WebQtyPushRequestSearchDTO;

                        // Each filter is applied only when its value is above zero. If none is
                        // set, the query has no clauses and returns the whole view.
                        if (search.CompanyCode > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_OctopusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }
                        if (search.InvGroupId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_OctopusDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }
                        if (search.InvStoreQtyId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_OctopusDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, search.InvStoreQtyId);
                        }
                        if (search.ProductId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_OctopusDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, search.ProductId);
                        }
                        // Null means any processed state. False is still applied as a filter.
                        if(search.IsProcessed != null)
                        {
                            query.AddClause(viewWebQtyPushRequest_OctopusDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, search.IsProcessed);
                        }
                        return PmUtilities.GetEntities<viewWebQtyPushRequest_Octopus>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The empty list from the top is returned, so a failed search looks like
                        // one with no matches.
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

        /// <summary>
        /// Converts RDB query results into an EntityList of viewWebQtyPushRequest_Octopus objects.
        /// </summary>
        /// <param name="manager">The PersistenceManager to use for hydrating related entities.</param>
        /// <param name="logger">Logging service for exceptions.</param>
        /// <param name="query">The RDB query to execute.</param>
        /// <param name="strategy">Optional query strategy controlling loaded and related entities.</param>
        /// <returns>List of hydrated viewWebQtyPushRequest_Octopus entities.</returns>
        public EntityList<viewWebQtyPushRequest_Octopus> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Octopus> entities = new EntityList<viewWebQtyPushRequest_Octopus>();
            try
            {
                // A failing query is logged and gives an empty list instead of an exception.
                return entities = PmUtilities.GetEntities<viewWebQtyPushRequest_Octopus>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Converts RDB query results into a paged EntityList of viewWebQtyPushRequest_Octopus entities.
        /// </summary>
        /// <param name="manager">The PersistenceManager to use for hydrating entities.</param>
        /// <param name="logger">Logging service for exceptions.</param>
        /// <param name="query">The paged RDB query to execute.</param>
        /// <param name="strategy">Optional query strategy controlling loaded and related entities.</param>
        /// <returns>Paged list of viewWebQtyPushRequest_Octopus entities.</returns>
        public EntityList<viewWebQtyPushRequest_Octopus> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Octopus> entities = new EntityList<viewWebQtyPushRequest_Octopus>();
            try
            {
                // A paging failure is logged and gives an empty list.
                return entities = PmUtilities.GetPages<viewWebQtyPushRequest_Octopus>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
    }
}
