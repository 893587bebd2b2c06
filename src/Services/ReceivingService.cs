/*
 * Reads Receiving entities through a PersistenceManager and follows the same pattern as the detail
 * service. Each query method checks PmUtilities.IsConnected first, logs an info message and
 * returns early when disconnected, and logs exceptions rather than rethrowing them. Queries filter
 * on company code, Id, or the fields of a ReceivingSearchDTO, or run a plain or paged query the
 * caller has built. Here the list-returning methods give an empty EntityList on every failure
 * path, while GetById gives null.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class ReceivingService : IPersistenceService<Receiving>
    {
        public void Dispose() { }

        /// <summary>
        /// Returns receivings whose company code equals companyCode. Unlike the detail service, a
        /// failed connection check yields an empty list rather than null.
        /// </summary>
        public EntityList<Receiving> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<Receiving>();
                }

                // A second connection test, this time on the manager itself. If it is false, no
                // query runs and the empty list at the end is returned.
                if (manager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(Receiving));

                    rdbQuery.AddClause(ReceivingDataRow.CompanyCodeEntityColumn,
                        EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<Receiving>(manager, rdbQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return new EntityList<Receiving>();
        }

        /// <summary>
        /// Looks up one receiving by its Id column. Both catch blocks only log, so a lost
        /// connection and any exception all end in null.
        /// </summary>
        public Receiving GetById(PersistenceManager manager, long Id,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    var rdbQuery = new RdbQuery(typeof(Receiving));

                    rdbQuery.AddClause(ReceivingDataRow.IdEntityColumn,
                        EntityQueryOp.EQ, Id);

                    return manager.GetEntity<Receiving>(rdbQuery, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Only a ReceivingSearchDTO is acted on. Other DTO types, or null, skip the query and
        /// return the empty results list.
        /// </summary>
        public EntityList<Receiving> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Receiving> results = new EntityList<Receiving>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                if (searchParams is ReceivingSearchDTO)
                {
                    try
                    {
                        // Counts the optional filters added below. The company code clause is not
                        // counted.
                        int i = 0;
                        var dto = searchParams as ReceivingSearchDTO;
                        var query = new RdbQuery(typeof(Receiving));

                        // The company filter is always added, even for a code of zero. The
                        // optional filters that follow need a positive id or a non-blank PO number
                        // before they are added.
                        query.AddClause(ReceivingDataRow.CompanyCodeEntityColumn,
                            EntityQueryOp.EQ, dto.CompanyCode);
                        
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(ReceivingDataRow.InvGroupIdEntityColumn,
                                EntityQueryOp.EQ, dto.InvGroupId);

                            i++;
                        }

                        if (dto.POId > 0)
                        {
                            query.AddClause(ReceivingDataRow.POIdEntityColumn,
                                EntityQueryOp.EQ, dto.POId);
                            i++;
                        }

                        // A blank or whitespace-only PO number adds no clause. Otherwise the match
                        // is exact, not partial.
                        if (!string.IsNullOrWhiteSpace(dto.PONumber))
                        {
                            query.AddClause(ReceivingDataRow.PONumEntityColumn,
                                EntityQueryOp.EQ, dto.PONumber);
                            i++;
                        }

                        // AddOperator(And) is called only when i reaches 3, which means
                        // InvGroupId, POId and PONumber were all set. For example, InvGroupId 4,
                        // POId 7 and a PONumber give i = 3, so the operator is added. With only
                        // POId 7 set, i is 1 and no operator is added.
                        if (i > 2)
                            query.AddOperator(EntityBooleanOp.And);
                        
                        return PmUtilities.GetEntities<Receiving>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Runs a query the caller has built. It returns an empty list when not connected or when
        /// the query throws.
        /// </summary>
        public EntityList<Receiving> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Receiving> results = new EntityList<Receiving>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                return PmUtilities.GetEntities<Receiving>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Pages through a PagedRdbQuery via PmUtilities.GetPages and falls back to an empty list
        /// when disconnected or on failure. The exception is logged with loggingLevel.
        /// </summary>
        public EntityList<Receiving> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Receiving>();
            }
            try
            {
                return PmUtilities.GetPages<Receiving>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Receiving>();
        }
    }
}
