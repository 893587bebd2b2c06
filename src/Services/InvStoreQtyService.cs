/*
 * Reads InvStoreQty rows through a PersistenceManager passed in on each call. Each query builds an
 * RdbQuery with clauses on InvStoreQtyDataRow columns and hands it to PmUtilities or the manager
 * to run. Most public lookups first check the connection with PmUtilities.IsConnected. Every
 * method logs exceptions and returns a fallback value (an empty list, null or Guid.Empty) instead
 * of throwing. Lookups by long ID lists split the IDs into batches of 50, 250 or 100 and append
 * each batch's rows into one EntityList. The class has no fields, so calls share no state and need
 * no particular order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Linq;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


namespace EntityServices.Services
{
    /// <summary>
    /// Dispose is empty because the manager and logger arrive as arguments and are never held or
    /// released by this class.
    /// </summary>
    public class InvStoreQtyService : IPersistenceService<InvStoreQty>, IDisposable
    {
        // CLOSE CONNECTION
        public void Dispose()
        {
        }


        // LIST BY COMPANY CODE

        public EntityList<InvStoreQty> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returns every InvStoreQty with a matching company code. A lost connection and a
            // failed query both give an empty list, so callers can't tell "no rows" from "not
            // fetched".
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                    return new EntityList<InvStoreQty>();
                }

                // Reached only after PmUtilities.IsConnected has passed. If manager.IsConnected is
                // still false, control falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    var rdbStatement = new RdbQuery(typeof(InvStoreQty));
                    rdbStatement.AddClause(InvStoreQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<InvStoreQty>(manager, rdbStatement, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<InvStoreQty>();
        }


        // DETAIL BY PRIMARY KEY

        public InvStoreQty GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike the list lookups, a lost connection or an exception here gives null rather
            // than an empty list.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                    return null;
                }

                if (manager.IsConnected)
                {
                    var rdbStatement = new RdbQuery(typeof(InvStoreQty));

                    // add clauses
                    rdbStatement.AddClause(InvStoreQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                    return manager.GetEntity<InvStoreQty>(rdbStatement, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Fetches rows by primary key, running one query per group that ids.Batch(50) yields and
        /// appending the rows in group order. It makes no connection check of its own and logs with
        /// exCoreInfo instead of a logging level. GetByIdList_retrieve catches its own errors, so a
        /// failing group adds nothing and the loop carries on. For example, if the groups are 50,
        /// 50 and 20 IDs and the second fails, the result holds only rows from the first and third.
        /// </summary>
        public EntityList<InvStoreQty> GetByIdList(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entities = new EntityList<InvStoreQty>();

            try
            {
                var batch = 50;

                foreach (var batchedIds in ids.Batch(batch))
                {
                    entities.AddRange(GetByIdList_retrieve(manager, batchedIds, logger, strategy, exCoreInfo));
                }
            }
            catch (Exception ex)
            {
                // Catches errors raised outside the per-group query. Rows appended before the
                // error stay in the returned list.
                logger.LogException(ex, exCoreInfo);
            }


            return entities;
        }

        /// <summary>
        /// Runs one IN query over the given IDs. entities starts empty and is replaced only when
        /// the query succeeds, so any error yields an empty list for this group.
        /// </summary>
        private EntityList<InvStoreQty> GetByIdList_retrieve(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entities = new EntityList<InvStoreQty>();

            try
            {
                var rdbStatement = new RdbQuery(typeof(InvStoreQty));

                rdbStatement.AddClause(InvStoreQtyDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                entities = PmUtilities.GetEntities<InvStoreQty>(manager, rdbStatement, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return entities;
        }


        /// <summary>
        /// For each inventory group, queries the given products in that group through
        /// GetByProductIdListStore and concatenates the results group by group. Each group gets its
        /// own copy of productIds through ToList. The called method catches its own errors, so this
        /// catch sees things like a null invGroupIds. Rows from groups already finished are kept.
        /// </summary>
        public EntityList<InvStoreQty> GetByProductIdList(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<InvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entities;
            }

            try
            {
                foreach (var invGroupId in invGroupIds)
                {
                    entities.AddRange(GetByProductIdListStore(manager, productIds.ToList(), invGroupId, logger, strategy, loggingLevel));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Splits productIds with Batch(250) and builds a new RdbQuery for each group. Every query
        /// carries both the inventory-group filter and an IN over that group's product IDs. If one
        /// query throws, the later groups are skipped and the rows gathered so far are returned.
        /// </summary>
        public EntityList<InvStoreQty> GetByProductIdListStore(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<InvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entities;
            }

            try
            {
                var batch = 250;

                foreach (var batchedIds in productIds.Batch(batch))
                {
                    var rdbStatement = new RdbQuery(typeof(InvStoreQty));

                    rdbStatement.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                    rdbStatement.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, batchedIds);

                    entities.AddRange(PmUtilities.GetEntities<InvStoreQty>(manager, rdbStatement, strategy, 1));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// The query always filters on the DTO's company code and inventory group. SkuExtended,
        /// ProductId and Id filters are added only when they are non-blank or positive; for
        /// example, ProductId 7 with Id 0 and a blank SkuExtended adds just the product clause. A
        /// null searchParams, or one that isn't an InvStoreQtySearchDTO, skips the query and
        /// returns the empty list.
        /// </summary>
        public EntityList<InvStoreQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<InvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entities;
            }

            try
            {
                if (searchParams is InvStoreQtySearchDTO)
                {
                    try
                    {
                        // Counts only the optional clauses added below; the company-code and
                        // inventory-group clauses are not counted.
                        int clauseCount = 0;

                        InvStoreQtySearchDTO dto = searchParams as InvStoreQtySearchDTO;

                        var rdbStatement = new RdbQuery(typeof(InvStoreQty));
                        rdbStatement.AddClause(InvStoreQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        rdbStatement.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        if (!string.IsNullOrWhiteSpace(dto.SkuExtended))
                        {
                            rdbStatement.AddClause(InvStoreQtyDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, dto.SkuExtended);
                            clauseCount++;
                        }

                        if (dto.ProductId > 0)
                        {
                            rdbStatement.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                            clauseCount++;
                        }                        

                        if (dto.Id > 0)
                        {
                            rdbStatement.AddClause(InvStoreQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                            clauseCount++;
                        }

                        if (clauseCount > 2)
                        {
                            rdbStatement.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<InvStoreQty>(manager, rdbStatement, strategy, 1);
                    }
                    catch (Exception ex)
                    {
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


        //TO ENTITY LIST FROM RDB QUERY (USED TO RETURN ENTITY LIST)

        public EntityList<InvStoreQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs a caller-built RdbQuery for InvStoreQty rows. It returns an empty list when not
            // connected or when the query throws.
            var entityList = new EntityList<InvStoreQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entityList;
            }


            try
            {
                return PmUtilities.GetEntities<InvStoreQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Starts manager.GetEntitiesAsync on a thread-pool task, tagged with a fresh Guid, and
        /// returns that Guid instead of the rows. The return value of GetEntitiesAsync is not used,
        /// and no connection check is made. Guid.Empty means the call threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid queryId = Guid.NewGuid();

                try
                {
                    manager.GetEntitiesAsync<InvStoreQty>(query, strategy, queryId);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }

                return queryId;
            });
        }


        //TO ENTITY LIST FROM PAGED RDB QUERY (USED TO RETURN ENTITY LIST)

        public EntityList<InvStoreQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Reads every page by passing int.MaxValue as the page limit to PmUtilities.GetPages.
            // The overload below takes that limit from the caller instead.
            var entityList = new EntityList<InvStoreQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entityList;
            }


            try
            {
                return PmUtilities.GetPages<InvStoreQty>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Same as the overload above, except that the caller's maxPages is passed to GetPages as
        /// the page limit.
        /// </summary>
        public EntityList<InvStoreQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
            var entityList = new EntityList<InvStoreQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); //debug line
                return entityList;
            }


            try
            {
                return PmUtilities.GetPages<InvStoreQty>(manager, query, strategy, maxPages);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Looks up rows for the given products within one inventory group, in batches of 100. When
        /// not connected, it rechecks by calling itself with retryCount reduced by one, with no
        /// pause between checks. With the default of 3 that makes four checks in all, after which
        /// it returns null; an exception instead gives an empty list.
        /// </summary>
        public EntityList<InvStoreQty> getByIdListAndInvGroupId(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel, int retryCount = 3)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    if (retryCount > 0)
                    {
                        logger.LogInfo("getByIdListAndInvGroupId: Persistence Manager is not connected! Retrying", loggingLevel); //debug line

                        retryCount--;

                        return getByIdListAndInvGroupId(manager, productIds, invGroupId, logger, strategy, loggingLevel, retryCount);
                    }
                    else
                    {
                        logger.LogInfo("getByIdListAndInvGroupId: No connection with the server was established", loggingLevel);

                        return null;
                    }
                }

                if (manager.IsConnected)
                {
                    var entities = new EntityList<InvStoreQty>();

                    var batch = 100;

                    // Works on a copy so that RemoveRange below consumes the copy and leaves the
                    // caller's productIds untouched.
                    var allProductIds = productIds.ToList();

                    // Takes 100 IDs off the front while more than 100 remain, leaving a final
                    // batch of 0 to 100 for the call after the loop. For example, 250 IDs run as
                    // 100, 100 then 50, and exactly 200 run as 100 then 100. An empty input still
                    // sends one query with an empty list.
                    while (allProductIds.Count > batch)
                    {
                        var batchedProductIds = allProductIds.Take(batch).ToList();
                        allProductIds.RemoveRange(0, batch);

                        entities.AddRange(getByIdListAndInvGroupId_retrieve(manager, batchedProductIds, invGroupId, logger, strategy, loggingLevel));
                    }

                    entities.AddRange(getByIdListAndInvGroupId_retrieve(manager, allProductIds, invGroupId, logger, strategy, loggingLevel));

                    return entities;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<InvStoreQty>();
        }

        /// <summary>
        /// Runs one query filtered on product IDs IN this batch and on the given inventory group.
        /// Errors are logged and give an empty list for this batch, so the caller's loop goes on to
        /// the next batch.
        /// </summary>
        private EntityList<InvStoreQty> getByIdListAndInvGroupId_retrieve(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel, int retryCount = 3)
        {
            try
            {
                var rdbStatement = new RdbQuery(typeof(InvStoreQty));

                rdbStatement.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                rdbStatement.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);

                EntityList<InvStoreQty> entities = PmUtilities.GetEntities<InvStoreQty>(manager, rdbStatement, strategy, 1);

                return entities;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }


            return new EntityList<InvStoreQty>();
        }
    }
}
