/*
 * Reads ReturnType entities through a PersistenceManager, with no filter by company. Query methods
 * check the connection through PmUtilities.IsConnected, run an RdbQuery or PagedRdbQuery with the
 * caller's QueryStrategy, and turn exceptions into a logged empty list or null. ToEntityListAsync
 * alone tries to connect the manager itself before starting a Guid-tagged GetEntitiesAsync call,
 * and it returns that Guid. The constructor and Dispose are empty and there are no fields, so
 * instances carry no state.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// IDisposable is declared alongside IPersistenceService, but Dispose below releases nothing.
    /// </summary>
    public class ReturnTypeService : IPersistenceService<ReturnType>, IDisposable
    {
        #region Constructor
        public ReturnTypeService()
        {
        }

        #endregion Constructor

        public void Dispose()
        { }

        #region Methods

        /// <summary>
        /// Retrieves all ReturnTypes
        /// </summary>
        /// <param name="manager">PersistenceManager Object</param>
        /// <param name="companyCode">long Object</param>
        /// <returns>EntityList Object</returns>
        public EntityList<ReturnType> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The try also covers the connection check, so an exception from IsConnected ends in a
            // logged empty list.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ReturnType>();
                }
                else
                {
                    // A second, direct check of manager.IsConnected guards the query; if it reads
                    // false control falls to the empty list.
                    if (manager.IsConnected)
                    {
                        // The query has no clause, so companyCode does not narrow the result.
                        var query = new RdbQuery(typeof(ReturnType));
                        return PmUtilities.GetEntities<ReturnType>(manager, query, strategy);
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return new EntityList<ReturnType>();
        }

        public EntityList<ReturnType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ReturnType>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any BaseSearchDTO is accepted, and no field of it is added to the query, so
                // every accepted DTO yields the same unfiltered list; other types and null get the
                // empty list.
                if (searchParams is BaseSearchDTO)
                {
                    try
                    {
                        var search = searchParams as BaseSearchDTO;

                        var query = new RdbQuery(typeof(ReturnType));
                        return PmUtilities.GetEntities<ReturnType>(manager, query, strategy);
                    }
                    catch (System.Exception e)
                    {
                        logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Runs a query built by the caller under the same connection check and empty-list fallback
        /// as SearchBy.
        /// </summary>
        public EntityList<ReturnType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ReturnType>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<ReturnType>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike the other methods here, a disconnected manager gets one Connect attempt; if
            // that throws, the error is logged and the fetch below still starts.
            if (!manager.IsConnected)
            {
                try
                {
                    manager.Connect();
                }
                catch(Exception ex)
                {
                    logger.LogException(ex, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
                }
            }


            // The connect attempt runs on the calling thread before the task starts, so the fetch
            // only begins after it has finished or failed.
            return await Task.Run(() =>
            {
                // A fresh Guid tags the request, so the value returned names the fetch the manager
                // was handed.
                var guid = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<ReturnType>(query, strategy, guid);
                }
                catch (System.Exception e)
                {
                    logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
                    // Guid.Empty marks a call that threw, keeping it apart from any generated tag.
                    return Guid.Empty;
                }
                return guid;
            });
        }

        /// <summary>
        /// itemNum is matched against the Id column; when not connected, or on an exception, the
        /// result is null.
        /// </summary>
        public ReturnType GetById(PersistenceManager manager, long itemNum, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }
                else
                {
                    if (manager.IsConnected)
                    {
                        var query = new RdbQuery(typeof(ReturnType));
                        query.AddClause(ReturnTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                        // Reads through manager.GetEntity directly rather than through
                        // PmUtilities.
                        return manager.GetEntity<ReturnType>(query, strategy);
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<ReturnType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ReturnType>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // int.MaxValue is passed as a fourth argument to GetPages, which the paged methods
                // of the ColorTemplate and ReturnReason services leave out.
                return PmUtilities.GetPages<ReturnType>(manager, paged, strategy, int.MaxValue);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        #endregion Methods
    }
}
