/*
 * Reads rows of the viewUomSubItemQty view through an IdeaBlade PersistenceManager: one row by Id,
 * rows matching a list of InvStoreQtyId values fetched in batches, rows filtered by an optional
 * group, or rows from a query the caller builds. GetById, SearchBy and both ToEntityList methods
 * first check the connection with PmUtilities.IsConnected and return null or an empty list when it
 * fails. Exceptions are logged through the supplied ILoggingService and swallowed, so callers get
 * null, an empty list or a partial list instead of an exception.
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
using System.Collections.Generic;
using System.Linq;


namespace EntityServices.Services
{
    /// <summary>
    /// The class has no fields; the manager, logger and strategy come in as arguments on every
    /// call, so one instance can serve different managers.
    /// </summary>
    public class viewUomSubItemQtyService : IPersistenceService<viewUomSubItemQty>, IDisposable
    {
        #region CRUD
        /// <summary>
        /// Returns the row whose Id column equals Id, or null when the manager is not connected or
        /// the query throws.
        /// </summary>
        public viewUomSubItemQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery _query = new RdbQuery(typeof(viewUomSubItemQty));
                _query.AddClause(viewUomSubItemQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewUomSubItemQty>(_query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Splits the ids into queries of at most 100 each. The caller's list is left unchanged:
        /// 250 ids run as queries of 100, 100 and 50.
        /// </summary>
        public EntityList<viewUomSubItemQty> GetByInvStoreQtyIdList(
        PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewUomSubItemQty> _entities = new EntityList<viewUomSubItemQty>();
            try
            {
                int chunkSize = 100;
                // RemoveRange below shrinks the list on each pass, so the work is done on this
                // copy.
                idList = idList.ToList();

                // The strict greater-than means exactly 100 ids skip the loop and run as a single
                // final query, and an empty list still reaches the final call with no ids.
                while (idList.Count > chunkSize)
                {
                    List<long> chunk = idList.Take(chunkSize).ToList();
                    idList.RemoveRange(0, chunkSize);
                    _entities.AddRange(GetByInvStoreQtyIdList_retrieve(manager, chunk, logger, strategy, exCoreInfo));
                }

                // At most 100 ids remain here, whatever the loop left over.
                _entities.AddRange(GetByInvStoreQtyIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Batches already added stay in the result, so a failure part way through returns
                // a partial list.
                logger.LogException(ex, exCoreInfo);
            }
            return _entities;
        }

        /// <summary>
        /// Runs one IN query for the given ids and catches its own exceptions, so a failed batch
        /// adds nothing while the caller's later batches still run.
        /// </summary>
        private EntityList<viewUomSubItemQty> GetByInvStoreQtyIdList_retrieve(
        PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewUomSubItemQty> _entities = new EntityList<viewUomSubItemQty>();
            try
            {
                RdbQuery _query = new RdbQuery(typeof(viewUomSubItemQty));
                _query.AddClause(viewUomSubItemQtyDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.In, idList);
                _entities = PmUtilities.GetEntities<viewUomSubItemQty>(manager, _query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return _entities;
        }
        #endregion CRUD

        #region CUSTOM
        public EntityList<viewUomSubItemQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomSubItemQty> _entities = new EntityList<viewUomSubItemQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return _entities;
            }

            try
            {
                // A null searchParams or any other DTO type skips the query and returns the empty
                // list.
                if (searchParams is viewUomSubItemQtySearchDTO)
                {
                    try
                    {
                        RdbQuery _query = new RdbQuery(typeof(viewUomSubItemQty));
                        var _searchParams = searchParams as viewUomSubItemQtySearchDTO;
                        // An InvGroupId of zero or less adds no clause, so the query returns every
                        // row of the view.
                        if (_searchParams.InvGroupId > 0)
                        {
                            _query.AddClause(viewUomSubItemQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, _searchParams.InvGroupId);
                        }
                        return PmUtilities.GetEntities<viewUomSubItemQty>(manager, _query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // After logging, control falls through to the final return, so a failed
                        // search yields the empty list rather than null.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return _entities;
        }
        #endregion CUSTOM

        #region QUERY HANDLING
        public EntityList<viewUomSubItemQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomSubItemQty> _entities = new EntityList<viewUomSubItemQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return _entities;
            }
            try
            {
                // The caller's query runs as given, with no clause added here.
                return PmUtilities.GetEntities<viewUomSubItemQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return _entities;
        }

        /// <summary>
        /// Uses the same connection check and error handling as ToEntityList, but sends the paged
        /// query to PmUtilities.GetPages instead of GetEntities.
        /// </summary>
        public EntityList<viewUomSubItemQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomSubItemQty> _entities = new EntityList<viewUomSubItemQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return _entities;
            }
            try
            {
                return PmUtilities.GetPages<viewUomSubItemQty>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return _entities;
        }
        #endregion QUERY HANDLING

        /// <summary>
        /// The class holds no resources, so disposing it releases nothing and is only there to meet
        /// the IDisposable contract.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
