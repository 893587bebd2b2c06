using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for retrieving RtImage entities.
    /// </summary>
    public class RtImageService : IPersistenceService<RtImage>, IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Retrieves a specific instance of an entity from the database.
        /// </summary>
        /// <param name="Id">The ID of the entity to load</param>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <returns>A filled instance of the queried entity.</returns>
        public RtImage GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                // GetById returns null, not an empty entity, when disconnected or on failure, so
                // callers must check for null.
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            // create query
            try
            {
                // The query has one equality clause on Id.
                RdbQuery query = new RdbQuery(typeof(RtImage));

                // add by id clause.
                query.AddClause(RtImage.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<RtImage>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.RtImageSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<RtImage> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<RtImage> results = new EntityList<RtImage>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // verify the incoming datatype
                if (searchParams is EntityServices.DTO.RtImageSearchDTO)
                {
                    // create query
                    try
                    {
                        // Errors while building or running the query are caught here. The outer
                        // catch only sees what happens outside this block.
                        RdbQuery query = new RdbQuery(typeof(RtImage));

                        // convert parameterized input to desired type
                        EntityServices.DTO.RtImageSearchDTO input = searchParams as EntityServices.DTO.RtImageSearchDTO;

                        // add by equal clauses.
                        if (input.ModifyDate_start.HasValue)
                        {
                            // Both bounds are inclusive (GE on the start, LE on the end). A start
                            // later than the end matches nothing.
                            query.AddClause(RtImageDataRow.ModifyDateEntityColumn, EntityQueryOp.GE, input.ModifyDate_start);
                        }
                        if (input.ModifyDate_end.HasValue)
                        {
                            query.AddClause(RtImageDataRow.ModifyDateEntityColumn, EntityQueryOp.LE, input.ModifyDate_end);
                        }

                        // Unset filters add no clause. With all three unset, the query has no
                        // clauses and matches every RtImage row.
                        if (input.Inactive.HasValue)
                        {
                            // Inactive is an exact match, so true and false each select one group,
                            // and null selects both.
                            query.AddClause(RtImageDataRow.InactiveEntityColumn, EntityQueryOp.EQ, input.Inactive);
                        }

                        // execute query
                        results = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.RtImage>(manager, query, strategy, 1);

                        return results;
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                        return results;
                    }
                }
                else
                {
                    // Any other DTO type returns the empty list without querying.
                    return results;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }

        /// <summary>
        /// A method to execute a strongly typed rdb query., given an instance of an RdbQuery.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="query">The target query to execute</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<RtImage> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // The caller's query is run as given; nothing checks that it targets RtImage.
            EntityList<RtImage> results = new EntityList<RtImage>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // execute query
                return EntityServices.Utilities.PmUtilities.GetEntities<RtImage>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }

        /// <summary>
        /// A method to execute a strongly typed paged rdb query., given an instance of an PagedRdbQuery.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="query">The target query to execute</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<RtImage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<RtImage> results = new EntityList<RtImage>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            // Paged results go through PmUtilities.GetPages with int.MaxValue, where the unpaged
            // calls pass 1.
            try
            {
                // execute query
                return EntityServices.Utilities.PmUtilities.GetPages<RtImage>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                // Every method here logs and swallows failures. The list methods return an empty
                // list, and GetById returns null.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }
    }
}
