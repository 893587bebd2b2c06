/*
 * Reads InvGroup entities through a PersistenceManager by company code, by id, by a list of ids,
 * by the address fields of an InvGroupDTO, or by a query the caller builds, plain or paged. The
 * overloads that take a logger first check the connection through PmUtilities.IsConnected. When it
 * is down they log an info message and return an empty list or null, and they turn most exceptions
 * into a logged empty result. The overloads without a logger check manager.IsConnected directly
 * and let exceptions reach the caller. The class has no fields, so each call depends only on its
 * arguments.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no state, so the result of any method depends only on the manager, the query inputs
    /// and the strategy passed in.
    /// </summary>
    public class InvGroupService : IPersistenceService<InvGroup>, IDisposable
    {
        /// <summary>
        /// Empty because the class owns no fields or resources to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every InvGroup whose company code equals companyCode. This method's own
        /// fallbacks, for no connection and for any exception, are new empty lists, not null.
        /// </summary>
        public EntityList<InvGroup> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<InvGroup>();
                }

                // If manager.IsConnected reads false here after the utility check passed, control
                // skips the query and reaches the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(InvGroup))
                        .AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<InvGroup>();
        }

        /// <summary>
        /// Always filters on the DTO's company code and adds one equality clause for each non-blank
        /// field among DisplayName, Address1, Address2, City, State and Zip. For example, a DTO
        /// with only City set yields two clauses: company code and city.
        /// </summary>
        public EntityList<InvGroup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var productList = new EntityList<InvGroup>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productList;
            }

            try
            {
                // Any other IDataTransmissionObject, and null, fails this test and returns the
                // empty list without logging.
                if (searchParams is InvGroupDTO)
                {
                    // The inner catch logs query-building or fetch errors and then falls through
                    // to return the empty productList.
                    try
                    {
                        var dto = searchParams as InvGroupDTO;
                        var query = new RdbQuery(typeof(InvGroup))
                            .AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        // IsNullOrWhiteSpace treats null, "" and whitespace-only values as absent,
                        // so a field holding "  " adds no filter.
                        if (!string.IsNullOrWhiteSpace(dto.DisplayName))
                        {
                            query.AddClause(InvGroup.DisplayNameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.Address1))
                        {
                            query.AddClause(InvGroup.Address1EntityColumn, EntityQueryOp.EQ, dto.Address1);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.Address2))
                        {
                            query.AddClause(InvGroup.Address2EntityColumn, EntityQueryOp.EQ, dto.Address2);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.City))
                        {
                            query.AddClause(InvGroup.CityEntityColumn, EntityQueryOp.EQ, dto.City);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.State))
                        {
                            query.AddClause(InvGroup.StateEntityColumn, EntityQueryOp.EQ, dto.State);
                        }
                        if (!string.IsNullOrWhiteSpace(dto.Zip))
                        {
                            query.AddClause(InvGroup.ZipEntityColumn, EntityQueryOp.EQ, dto.Zip);
                        }
                        return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
                    }
                    catch (Exception ex2)
                    {
                        logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return productList;
        }

        /// <summary>
        /// Builds the same query as the logging overload but has no try block, so a failing query
        /// throws to the caller. A non-InvGroupDTO argument or a disconnected manager gives an
        /// empty list.
        /// </summary>
        public EntityList<InvGroup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var productList = new EntityList<InvGroup>();
            if (!manager.IsConnected)
            {
                return productList;
            }
            if (searchParams is InvGroupDTO)
            {
                var dto = searchParams as InvGroupDTO;
                var query = new RdbQuery(typeof(InvGroup))
                    .AddClause(InvGroup.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                if (!string.IsNullOrWhiteSpace(dto.DisplayName))
                {
                    query.AddClause(InvGroup.DisplayNameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                }
                if (!string.IsNullOrWhiteSpace(dto.Address1))
                {
                    query.AddClause(InvGroup.Address1EntityColumn, EntityQueryOp.EQ, dto.Address1);
                }
                if (!string.IsNullOrWhiteSpace(dto.Address2))
                {
                    query.AddClause(InvGroup.Address2EntityColumn, EntityQueryOp.EQ, dto.Address2);
                }
                if (!string.IsNullOrWhiteSpace(dto.City))
                {
                    query.AddClause(InvGroup.CityEntityColumn, EntityQueryOp.EQ, dto.City);
                }
                if (!string.IsNullOrWhiteSpace(dto.State))
                {
                    query.AddClause(InvGroup.StateEntityColumn, EntityQueryOp.EQ, dto.State);
                }
                if (!string.IsNullOrWhiteSpace(dto.Zip))
                {
                    query.AddClause(InvGroup.ZipEntityColumn, EntityQueryOp.EQ, dto.Zip);
                }
                return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
            }
            return productList;
        }

        /// <summary>
        /// Runs a query the caller has already built and types the rows as InvGroup. Failures are
        /// logged and become an empty list.
        /// </summary>
        public EntityList<InvGroup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var productList = new EntityList<InvGroup>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productList;
            }

            try
            {
                return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return productList;
        }

        /// <summary>
        /// Has no connection check and no exception handling, so both kinds of failure reach the
        /// caller.
        /// </summary>
        public EntityList<InvGroup> ToEntityList(PersistenceManager manager, RdbQuery query, QueryStrategy strategy)
        {
            return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
        }

        /// <summary>
        /// Looks up a single InvGroup by its id column. The not-connected check sits outside the
        /// try, and both it and any exception lead to null.
        /// </summary>
        public InvGroup GetById(PersistenceManager manager, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(InvGroup))
                    .AddClause(InvGroup.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);

                return manager.GetEntity<InvGroup>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Returns null only when the manager is disconnected. Query exceptions propagate to the
        /// caller.
        /// </summary>
        public InvGroup GetById(PersistenceManager manager, long invGroupId, QueryStrategy strategy)
        {
            if (!manager.IsConnected)
            {
                return null;
            }

            var query = new RdbQuery(typeof(InvGroup))
                .AddClause(InvGroup.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);

            return manager.GetEntity<InvGroup>(query, strategy);
        }

        /// <summary>
        /// Fetches ids in batches of at most 100 and concatenates the results. For 250 ids the loop
        /// issues batches of 100 and 100, and the final call takes the remaining 50. For exactly
        /// 100 ids the loop is skipped and one call handles all of them. A null list makes the copy
        /// constructor throw, which is logged, and an empty list is returned.
        /// </summary>
        public EntityList<InvGroup> GetByIdList(PersistenceManager manager, List<long> invGroupIds, LoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<InvGroup>();
            }

            try
            {
                var list = new EntityList<InvGroup>();
                // Copies the list so that the RemoveRange calls below shrink only the copy, never
                // the caller's list.
                invGroupIds = new List<long>(invGroupIds);
                const int batchSize = 100;
                // The strict greater-than leaves between 1 and 100 ids for the final call, or 0
                // when the input was empty.
                while (invGroupIds.Count > batchSize)
                {
                    // ToList materializes the batch before RemoveRange runs. A lazy Take would
                    // otherwise read the list after removal and pick up the wrong ids.
                    var batch = invGroupIds.Take(batchSize).ToList();
                    invGroupIds.RemoveRange(0, batchSize);
                    // Each batch catches its own errors inside GetByIdList_retrieve, so one
                    // failing batch contributes nothing while the others still add their rows.
                    list.AddRange(GetByIdList_retrieve(manager, batch, logger, strategy, loggingLevel));
                }
                // Fetches the final batch; when the input was empty this still runs one query with
                // an empty In list.
                list.AddRange(GetByIdList_retrieve(manager, invGroupIds, logger, strategy, loggingLevel));
                return list;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<InvGroup>();
            }
        }

        /// <summary>
        /// Runs one In query for the given ids. The connection is checked again per batch, so a
        /// connection lost mid-loop yields empty results for the remaining batches.
        /// </summary>
        private EntityList<InvGroup> GetByIdList_retrieve(PersistenceManager manager, List<long> invGroupIds, LoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<InvGroup>();
            }

            try
            {
                var query = new RdbQuery(typeof(InvGroup))
                    .AddClause(InvGroup.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);

                return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<InvGroup>();
            }
        }

        /// <summary>
        /// Delegates paging entirely to PmUtilities.GetPages. Not-connected and exceptions both
        /// give a new empty list.
        /// </summary>
        public EntityList<InvGroup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<InvGroup>();
            }
            try
            {
                return PmUtilities.GetPages<InvGroup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<InvGroup>();
        }
    }
}
