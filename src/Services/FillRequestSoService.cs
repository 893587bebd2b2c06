/*
 * Reads FillRequestSo rows through a PersistenceManager that the caller passes in. Rows can be
 * looked up by company code, by search DTO, by their own id, by a list of ids, by purchase order
 * detail ids or by transfer detail ids. The class keeps no fields; the manager, logger, strategy
 * and logging level arrive with each call. Every lookup checks the connection first, and catches
 * and logs exceptions, so callers get an empty list or null instead. Each of the three id-list
 * lookups copies its input, cuts it into chunks of 100 and sends each chunk to its own retrieve
 * method as one IN query.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class FillRequestSoService : IPersistenceService<FillRequestSo>
    {
        /// <summary>
        /// Empty because the class owns nothing. The manager passed to each method is not disposed
        /// here and stays the caller's to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every FillRequestSo for the company code. Unlike
        /// FillRequestService.GetByCompanyCode, this version logs a disconnected manager and runs
        /// the query through PmUtilities.GetEntities.
        /// </summary>
        public EntityList<FillRequestSo> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<FillRequestSo>();
                }

                // If PmUtilities.IsConnected passed but manager.IsConnected is false, no query
                // runs and the method falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequestSo));
                    q.AddClause(FillRequestSoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<FillRequestSo>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Reached only after a logged exception or a false manager.IsConnected, so an empty
            // result does not by itself mean no rows matched.
            return new EntityList<FillRequestSo>();
        }

        /// <summary>
        /// Builds one query from whichever DTO fields are set. A searchParams of any other type, or
        /// null, fails the type test and returns the empty list without logging.
        /// </summary>
        public EntityList<FillRequestSo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequestSo> sales = new EntityList<FillRequestSo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return sales;
            }

            try
            {
                if (searchParams is FillRequestSoSearchDTO)
                {
                    try
                    {
                        int conjunctionHelper = 0;
                        FillRequestSoSearchDTO dto = searchParams as FillRequestSoSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(FillRequestSo));


                        // An id of zero or below counts as unset and adds no clause. For example,
                        // CompanyCode 7 with WorkstationId 0 filters by company only. If every
                        // field is unset, the query has no clauses and is not narrowed at all.
                        if (dto.CompanyCode > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                            conjunctionHelper++;
                        }

                        if (dto.InvGroupId > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }

                        if (dto.WorkstationId > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                        }

                        // TransactionId is the one filter that FillRequestService.SearchBy does
                        // not have. As with the other ids, zero or a negative value leaves it out.
                        if (dto.TransactionId > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, dto.TransactionId);
                        }

                        if (dto.ProductId > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                        }

                        // Tested against null rather than against a positive number, so any
                        // non-null value adds a clause.
                        if (dto.IsProcessed != null)
                        {
                            q.AddClause(FillRequestSoDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);

                        }

                        if (dto.Id > 0)
                        {
                            q.AddClause(FillRequestSoDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            conjunctionHelper++;
                        }
                        // Returns from inside the try. The sales list at the end is returned only
                        // when the type test fails or a step here threw.
                        return PmUtilities.GetEntities<FillRequestSo>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Catches failures while the query is built or run. Control falls through
                        // to return the empty list, and the outer catch is not reached for these.
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return sales;
        }

        /// <summary>
        /// Runs a query built by the caller, adding nothing to it. If the call throws, ret is still
        /// the empty list created above.
        /// </summary>
        public EntityList<FillRequestSo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequestSo> ret = new EntityList<FillRequestSo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                ret = PmUtilities.GetEntities<FillRequestSo>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Returns null when the manager is not connected, which is logged here, and also when the
        /// lookup throws.
        /// </summary>
        public FillRequestSo GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequestSo));
                    q.AddClause(FillRequestSoDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<FillRequestSo>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Queries the ids in chunks of at most 100, leaving the caller's list unchanged. For
        /// example, 230 ids run as 100, 100 and then 30. A null list throws inside the try and
        /// gives an empty result.
        /// </summary>
        public EntityList<FillRequestSo> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequestSo> ret = new EntityList<FillRequestSo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<FillRequestSo>();
            }

            try
            {

                int MaxRowsPerPage = 100;
                // Copies the list first so that RemoveRange below works on the copy.
                idList = idList.ToList();

                // The test is greater-than, so exactly 100 ids skip the loop and go as one query.
                // An empty input still makes one call, with an empty IN list.
                while (idList.Count > MaxRowsPerPage)
                {
                    List<long> shrinkingList = idList.Take(MaxRowsPerPage).ToList();
                    idList.RemoveRange(0, MaxRowsPerPage);
                    // GetByIdList_retrieve catches its own failures and returns an empty list. A
                    // failing chunk only loses its own rows; the remaining chunks still run, and
                    // the caller gets a partial list with no error.
                    ret.AddRange(GetByIdList_retrieve(manager, shrinkingList, logger, strategy, loggingLevel));
                }

                ret.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Public, and it sets no size limit: a list passed in directly goes as one IN clause
        /// however long it is. It checks the connection again on every chunk, so a connection lost
        /// partway through makes the remaining chunks empty.
        /// </summary>
        public EntityList<FillRequestSo> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<FillRequestSo>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequestSo));
                    q.AddClause(FillRequestSoDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                    return PmUtilities.GetEntities<FillRequestSo>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<FillRequestSo>();
        }


        /// <summary>
        /// Matches rows by purchase-order detail id rather than by the row's own id. It uses the
        /// same 100-id chunking.
        /// </summary>
        public EntityList<FillRequestSo> GetByPoDetailIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequestSo> ret = new EntityList<FillRequestSo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<FillRequestSo>();
            }

            try
            {

                int MaxRowsPerPage = 100;
                // Copies the list so that RemoveRange below leaves the caller's list as it was.
                idList = idList.ToList();

                // For example, 150 purchase order detail ids go as 100 and then 50, while exactly
                // 100 go as a single query.
                while (idList.Count > MaxRowsPerPage)
                {
                    List<long> shrinkingList = idList.Take(MaxRowsPerPage).ToList();
                    idList.RemoveRange(0, MaxRowsPerPage);
                    // Failures inside a chunk are logged by the retrieve method, which returns an
                    // empty list, so the loop carries on with the next chunk.
                    ret.AddRange(GetByPoDetailIdList_retrieve(manager, shrinkingList, logger, strategy, loggingLevel));
                }

                ret.AddRange(GetByPoDetailIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Private, so it is only reached through GetByPoDetailIdList and its 100-id chunks. A row
        /// matches when its purchase order detail id is one of the given ids.
        /// </summary>
        private EntityList<FillRequestSo> GetByPoDetailIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<FillRequestSo>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequestSo));
                    // The IN clause is on PurchaseOrderDetailIdEntityColumn, not on the row's own
                    // id column. One detail id can therefore match several rows.
                    q.AddClause(FillRequestSoDataRow.PurchaseOrderDetailIdEntityColumn, EntityQueryOp.In, idList);

                    return PmUtilities.GetEntities<FillRequestSo>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<FillRequestSo>();
        }


        /// <summary>
        /// Matches rows by transfer detail id. Ids go out in chunks of 100.
        /// </summary>
        public EntityList<FillRequestSo> GetByTransferDetailIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequestSo> ret = new EntityList<FillRequestSo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                // Returns ret, which is still empty at this point. GetByPoDetailIdList builds a
                // fresh list here instead; the caller sees the same result either way.
                return ret;
            }

            try
            {

                int MaxRowsPerPage = 100;
                // Copies the list so that RemoveRange below leaves the caller's list as it was.
                idList = idList.ToList();

                // For example, 201 transfer detail ids go as 100, 100 and then 1.
                while (idList.Count > MaxRowsPerPage)
                {
                    List<long> shrinkingList = idList.Take(MaxRowsPerPage).ToList();
                    idList.RemoveRange(0, MaxRowsPerPage);
                    // A chunk that fails is logged inside the retrieve method and adds nothing,
                    // while later chunks still run.
                    ret.AddRange(GetByTransferDetailIdList_retrieve(manager, shrinkingList, logger, strategy, loggingLevel));
                }

                ret.AddRange(GetByTransferDetailIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Private, and reached only through GetByTransferDetailIdList's chunks. Like the other
        /// retrieve methods, it checks the connection again before each chunk.
        /// </summary>
        private EntityList<FillRequestSo> GetByTransferDetailIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<FillRequestSo>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequestSo));
                    // The IN clause is on TransferDetailIdEntityColumn, so rows match by their
                    // transfer detail id and not by their own id.
                    q.AddClause(FillRequestSoDataRow.TransferDetailIdEntityColumn, EntityQueryOp.In, idList);

                    return PmUtilities.GetEntities<FillRequestSo>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<FillRequestSo>();
        }

        /// <summary>
        /// Hands a paged query to PmUtilities.GetPages and returns its result. A disconnected
        /// manager and a thrown exception both give an empty list.
        /// </summary>
        public EntityList<FillRequestSo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<FillRequestSo>();
            }
            try
            {
                return PmUtilities.GetPages<FillRequestSo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<FillRequestSo>();
        }
    }
}
