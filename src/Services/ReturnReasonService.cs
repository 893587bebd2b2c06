/*
 * Reads ReturnReason entities filtered by company code or id through a PersistenceManager.
 * Synchronous methods check the connection with PmUtilities.IsConnected, build or accept an
 * RdbQuery, and run it through PmUtilities or the manager with the caller's QueryStrategy;
 * failures are logged and replaced by an empty list or null. ToEntityListAsync instead starts a
 * manager-side GetEntitiesAsync call tagged with a new Guid and returns that Guid rather than
 * entities. The class has no fields, so each call depends only on its arguments.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Security;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class ReturnReasonService : IPersistenceService<ReturnReason>
    {
        #region Constructor
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Retrieves ReturnReasons by Company Code
        /// </summary>
        /// <param name="manager">PersistenceManager Object</param>
        /// <param name="companyCode">long Object</param>
        /// <returns>EntityList Object</returns>
        public EntityList<ReturnReason> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The try also covers the connection check, so an exception from IsConnected is logged
            // and ends in the empty list.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ReturnReason>();
                }
                else
                {
                    // A second, direct check of manager.IsConnected guards the query; if it reads
                    // false the method falls through to the empty list.
                    if (manager.IsConnected)
                    {
                        var query = new RdbQuery(typeof(ReturnReason));

                        // Only rows whose company code equals the argument are read, so
                        // companyCode 12 yields the ReturnReasons stored under 12.
                        query.AddClause(ReturnReasonDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                        return PmUtilities.GetEntities<ReturnReason>(manager, query, strategy);
                    }
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return new EntityList<ReturnReason>();
        }

        public EntityList<ReturnReason> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ReturnReason>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Any other DTO type, or null, returns the empty list without querying.
                if (searchParams is ReturnReasonSearchDTO)
                {
                    try
                    {
                        var search = searchParams as ReturnReasonSearchDTO;

                        // The clause is chained onto the new query, and no check is made on
                        // CompanyCode, so zero or a negative code is queried as given.
                        var query = new RdbQuery(typeof(ReturnReason)).AddClause(ReturnReasonDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        return PmUtilities.GetEntities<ReturnReason>(manager, query, strategy);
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
        /// Runs a query built by the caller under the same connection check and logged empty-list
        /// fallback as SearchBy.
        /// </summary>
        public EntityList<ReturnReason> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<ReturnReason>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<ReturnReason>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// No connection check is made first; the awaited task completes once the GetEntitiesAsync
        /// call itself returns, and the result is a Guid, not entities.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                // A fresh Guid tags the request, so the value returned names the fetch the manager
                // was handed.
                var guid = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<ReturnReason>(query, strategy, guid);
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

        public ReturnReason GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(ReturnReason));

                query.AddClause(ReturnReasonDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                // Reads through manager.GetEntity directly rather than through PmUtilities.
                return manager.GetEntity<ReturnReason>(query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, System.String.Empty, System.String.Empty, System.String.Empty, loggingLevel);
            }

            return null;
        }
        #endregion Methods

        /// <summary>
        /// The class holds no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        { }

        /// <summary>
        /// Paging is left to the PagedRdbQuery and PmUtilities.GetPages; this method only adds the
        /// connection check and the empty-list fallback.
        /// </summary>
        public EntityList<ReturnReason> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReturnReason>();
            }
            try
            {
                return PmUtilities.GetPages<ReturnReason>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ReturnReason>();
        }
    }
}
