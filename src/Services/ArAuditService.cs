/*
 * Reads audit entities through a persistence manager passed in on every call, keeping no state
 * between calls. Most public methods call PmUtilities.IsConnected first and return null or an
 * empty list when it fails; the id-list lookup skips that check and goes straight to querying.
 * That lookup splits the ids into batches of at most 500, runs one In query per batch through a
 * private helper, and appends the results in batch order. Search turns the set fields of a search
 * DTO into clauses: equality for the id-like columns and inclusive range bounds for three date
 * columns. Exceptions are logged and swallowed rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;



namespace EntityServices.Services
{
    public class ArAuditService : IPersistenceService<ArAudit>, IDisposable
    {
        #region Dispose
        /// <summary>
        /// Empty because the class holds no fields; the manager and logger passed to each method
        /// stay owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Retrieve an ArAudit by id:Long
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="Id">Long id - idEntity</param>
        /// <param name="strategy">Optional QueryStragegy.  If null, database is queried</param>
        /// <returns>ArAudit</returns>  
        public ArAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager yields null after an info message, the same value returned
            // when the query throws, so callers cannot tell the two apart.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery getByID = new RdbQuery(typeof(ArAudit));
                getByID.AddClause(ArAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                // The strategy is passed through unchanged to GetEntity, which returns at most one
                // audit entity for the id.
                return manager.GetEntity<ArAudit>(getByID, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }


        /// <summary>
        /// Unlike the other methods this one logs through the ExCoreInfo overload and takes no
        /// logging level. Example: 1,200 ids run as queries of 500, 500 and 200, while exactly 500
        /// ids skip the loop and run as one query.
        /// </summary>
        public EntityList<ArAudit> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<ArAudit> entityList = new EntityList<ArAudit>();
            try
            {
                int batchSize = 500;
                // A null idList makes ToList throw ArgumentNullException, which the catch below
                // logs before the empty list is returned.
                idList = idList.ToList();
                // The comparison is strictly greater than, so a list of exactly 500 never enters
                // the loop and is sent whole by the call after it.
                while (idList.Count > batchSize)
                {
                    var tempList = idList.Take(batchSize).ToList();
                    // This removes the ids just taken from the copy; the caller's list is left
                    // unchanged. After the loop the copy holds at most 500 ids, and those are the
                    // ones sent in the final query below.
                    idList.RemoveRange(0, batchSize);
                    // Results are appended in the order the batches are sent, so earlier ids' rows
                    // come first in the combined list.
                    entityList.AddRange(GetByIdList_retrieve(manager, tempList, logger, strategy, exCoreInfo));

                }
                // Sends whatever is left, at most 500 ids; for an empty input list this still runs
                // one query with an empty id list.
                entityList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));

            }
            catch (Exception ex)
            {
                logger.LogException(ex,exCoreInfo);
            }
            return entityList;
        }

        /// <summary>
        /// Runs one In query for a single batch. It catches its own exceptions and returns an empty
        /// list, so a failed batch contributes no rows and the caller's loop carries on with the
        /// next batch instead of stopping.
        /// </summary>
        private EntityList<ArAudit> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<ArAudit> entityList = new EntityList<ArAudit>();
            try
            {
                RdbQuery getByIDList = new RdbQuery(typeof(ArAudit));
                // The In operator matches rows whose id is any value in the list, so one round
                // trip fetches the whole batch; the 500 cap in the caller limits how many values
                // each query carries.
                getByIDList.AddClause(ArAuditDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                entityList = PmUtilities.GetEntities<ArAudit>(manager, getByIDList, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entityList;
        }
        /// <summary>
        /// SearchBy method
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="searchParams">DTO input for search parameters</param>
        /// <returns>EntityList of ArAudit</returns>        
        public EntityList<ArAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so the disconnected, wrong-DTO-type and error paths all return an
            // empty list, never null.
            EntityList<ArAudit> entityList = new EntityList<ArAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // A null searchParams or any other DTO type skips the search and returns the empty
                // list without a log entry.
                if (searchParams is ArAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery searchByQuery = new RdbQuery(typeof(ArAudit));

                        var dto = searchParams as ArAuditSearchDTO;

                        // Each id-like filter is applied only when above zero; 0 or a negative
                        // value means no filter on that column, for example EmployeeId 0 leaves
                        // employees unfiltered.
                        if(dto.CompanyCode > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        if (dto.InvGroupId > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }

                        if (dto.WorkstationId > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                        }

                        if (dto.EmployeeId > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, dto.EmployeeId);
                        }

                        if (dto.CustomerCode > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        }

                        if (dto.TransactionId > 0)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, dto.TransactionId);
                        }

                        // Date bounds are checked against null, so each one is optional on its
                        // own; start uses GE and end uses LE, making both ends inclusive. Setting
                        // only the start gives an open-ended range from that point, and setting
                        // both gives a closed range.
                        if (dto.CreateDate_start != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, dto.CreateDate_start);
                        }

                        if (dto.CreateDate_end != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, dto.CreateDate_end);
                        }
                        // The same inclusive, independently optional bounds, applied to the modify
                        // date column.
                        if (dto.ModifyDate_start != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.ModifyDateEntityColumn, EntityQueryOp.GE, dto.ModifyDate_start);
                        }

                        if (dto.ModifyDate_end != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.ModifyDateEntityColumn, EntityQueryOp.LE, dto.ModifyDate_end);
                        }
                        // The same inclusive, independently optional bounds, applied to the local
                        // time stamp column.
                        if (dto.LocalTimeStamp_start != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.LocalTimeStampEntityColumn, EntityQueryOp.GE, dto.LocalTimeStamp_start);
                        }

                        if (dto.LocalTimeStamp_end != null)
                        {
                            searchByQuery.AddClause(ArAuditDataRow.LocalTimeStampEntityColumn, EntityQueryOp.LE, dto.LocalTimeStamp_end);
                        }

                        // With no field set, no clause is added and the query runs with no filter
                        // on this entity type.
                        return PmUtilities.GetEntities<ArAudit>(manager, searchByQuery, strategy);
                    }

                    catch (Exception ex)
                    {
                        // After logging, control falls out of both try blocks to the empty list
                        // returned at the end.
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
        /// This method executes the provided RdbQuery using a PersistenceManager and QueryStrategy and 
        /// returns an EntityList of this type.
        /// </summary>
        /// <param name="manager">RT2_5Manager object</param>
        /// <param name="query">RdbQuery query object</param>
        /// <param name="strategy">QueryStrategy object</param>
        /// <returns></returns>
        public EntityList<ArAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ArAudit> entityList = new EntityList<ArAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // The caller's query runs as given; this method adds no clauses of its own.
                return PmUtilities.GetEntities<ArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// This method executes the provided PagedRdbQuery using a PersistenceManager and QueryStrategy
        /// and returns an EntityList of this type.
        /// </summary>
        /// <param name="manager">RT2_5Manager object</param>
        /// <param name="query">PagedRdbQuery query object</param>
        /// <param name="strategy">QueryStrategy object</param>
        /// <returns></returns>
        public EntityList<ArAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ArAudit> entityList = new EntityList<ArAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // Paging settings come from the PagedRdbQuery itself; this method adds only the
                // connection check and the error handling.
                return PmUtilities.GetPages<ArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        #endregion
    }
}
