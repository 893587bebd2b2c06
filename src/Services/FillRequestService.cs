/*
 * Reads FillRequest rows through a PersistenceManager that the caller passes in, and returns one
 * entity, or an EntityList that may be empty. The class keeps no fields: the manager, logger,
 * query strategy and logging level come with every call. Each method checks the connection, then
 * builds or runs an RdbQuery. Exceptions are caught and logged, so callers get an empty list or
 * null instead of an exception. Id lists go through GetByIdList, which cuts them into chunks and
 * sends each chunk to GetByIdList_retrieve as one IN query.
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
    public class FillRequestService : IPersistenceService<FillRequest>
    {
        /// <summary>
        /// Empty because the class owns nothing. The manager passed to each method is not disposed
        /// here, so it stays the caller's to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every FillRequest whose company code equals companyCode. Unlike most methods
        /// here, a disconnected manager is not logged; the method just falls through to the empty
        /// list at the end.
        /// </summary>
        public EntityList<FillRequest> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequest));
                    q.AddClause(FillRequestDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // Calls the manager directly, where SearchBy and ToEntityList go through
                    // PmUtilities.GetEntities.
                    return manager.GetEntities<FillRequest>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            // Reached both when the manager is not connected and when the query threw. Either way,
            // the caller sees the same result as a company with no rows.
            return new EntityList<FillRequest>();
        }

        /// <summary>
        /// Builds one query from whichever DTO fields are set. A searchParams of any other type, or
        /// null, fails the type test and returns the empty list without logging.
        /// </summary>
        public EntityList<FillRequest> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequest> sales = new EntityList<FillRequest>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return sales;
            }

            try
            {
                if (searchParams is FillRequestSearchDTO)
                {
                    try
                    {
                        int conjunctionHelper = 0;
                        FillRequestSearchDTO dto = searchParams as FillRequestSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(FillRequest));
                        

                        // An id of zero or below counts as unset and adds no clause. For example,
                        // CompanyCode 5 with ProductId 0 filters by company alone. If no field is
                        // set, the query has no clauses at all.
                        if (dto.CompanyCode > 0)
                        {
                            q.AddClause(FillRequestDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                            conjunctionHelper++;
                        }

                        if (dto.InvGroupId > 0)
                        {
                            q.AddClause(FillRequestDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }

                        if (dto.WorkstationId > 0)
                        {
                            q.AddClause(FillRequestDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                        }

                        if (dto.ProductId > 0)
                        {
                            q.AddClause(FillRequestDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                        }

                        // Tested against null rather than against a positive number, so any
                        // non-null value adds a clause.
                        if (dto.IsProcessed != null)
                        {
                            q.AddClause(FillRequestDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);

                        }

                        if (dto.Id > 0)
                        {
                            q.AddClause(FillRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            conjunctionHelper++;
                        }
                        // Returns from inside the try. The sales list at the end is returned only
                        // when the type test fails or a step here threw.
                        return PmUtilities.GetEntities<FillRequest>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Catches failures while the query is built or run; control then falls
                        // through to return the empty list.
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
        /// Runs a query the caller built, adding no clauses of its own. If the call throws, ret is
        /// still the empty list created above.
        /// </summary>
        public EntityList<FillRequest> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequest> ret = new EntityList<FillRequest>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                ret = PmUtilities.GetEntities<FillRequest>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return ret;
        }

        /// <summary>
        /// Returns null both when the manager is not connected, without logging, and when the
        /// lookup throws.
        /// </summary>
        public FillRequest GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequest));
                    q.AddClause(FillRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<FillRequest>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Splits the ids into chunks of at most 100 per IN query. The caller's list is left
        /// unchanged. For example, 250 ids run as 100, 100 and then 50. A null list throws inside
        /// the try and yields an empty result.
        /// </summary>
        public EntityList<FillRequest> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<FillRequest> ret = new EntityList<FillRequest>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                int MaxRowsPerPage = 100;
                idList = idList.ToList();

                // The test is greater-than, so exactly 100 ids skip the loop and go as a single
                // query. An empty list still makes one call, with an empty IN list.
                while (idList.Count > MaxRowsPerPage)
                {
                    List<long> shrinkingList = idList.Take(MaxRowsPerPage).ToList();
                    idList.RemoveRange(0, MaxRowsPerPage);
                    // Failures in a chunk are caught and logged inside GetByIdList_retrieve, which
                    // then returns an empty list. A failing chunk drops only its own rows, and the
                    // later chunks still run.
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
        /// Sends the whole list in one IN clause and sets no size limit of its own; only
        /// GetByIdList keeps each call to 100 ids. The connection is checked again here, so if it
        /// drops partway through, the remaining chunks come back empty.
        /// </summary>
        public EntityList<FillRequest> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<FillRequest>();
                }

                // If PmUtilities.IsConnected passed but manager.IsConnected is false, no query
                // runs and the method falls through to the empty list.
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(FillRequest));
                    q.AddClause(FillRequestDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                    return PmUtilities.GetEntities<FillRequest>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }

            return new EntityList<FillRequest>();
        }

        /// <summary>
        /// Hands a paged query to PmUtilities.GetPages and returns what it gives. A disconnected
        /// manager and a thrown exception both give an empty list.
        /// </summary>
        public EntityList<FillRequest> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<FillRequest>();
            }
            try
            {
                return PmUtilities.GetPages<FillRequest>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<FillRequest>();
        }
    }
}
