/*
 * Reads rows of the viewCustomerPrimaryDetail entity through a PersistenceManager: by customer
 * code, by a list of codes, by a search DTO, or by a query the caller builds. Every public query
 * method except GetByIdList first asks PmUtilities.IsConnected and, when that fails, logs and
 * returns null or an empty list without querying. Exceptions thrown while querying are logged
 * through the passed logger and turned into that same null or empty result rather than rethrown.
 * GetByIdList splits its input into batches of 50 and hands each to GetByIdList_retrieve,
 * appending the results in batch order.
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
    public class viewCustomerPrimaryDetailService : IPersistenceService<viewCustomerPrimaryDetail>, IDisposable
    {
        #region Creation
        #region Destructor

        /// <summary>
        /// The class declares no fields, so there is nothing for Dispose to release.
        /// </summary>
        public void Dispose()
        {
            // Destruct
        }

        #endregion Destructor
        #endregion Creation
        #region Core Persistence

        /// <summary>
        /// Looks up the row whose customer code equals Id, returning null when the manager is not
        /// connected or the query throws.
        /// </summary>
        public viewCustomerPrimaryDetail? GetById(
            PersistenceManager manager,
            Int64 Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCustomerPrimaryDetail));
                // Id is matched against the customer code column, so callers pass a customer code
                // as Id.
                query.AddClause(viewCustomerPrimaryDetailDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, Id);
                var result = manager.GetEntity<viewCustomerPrimaryDetail>(query, strategy);
                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// There is no connection check here, so each batch goes straight to the query. The
        /// caller's list is left unchanged.
        /// </summary>
        public EntityList<viewCustomerPrimaryDetail> GetByIdList(
            PersistenceManager manager,
            List<Int64> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<viewCustomerPrimaryDetail>();
            try
            {
                // Worked example: 120 ids run the loop twice, sending 50 and then 50 (leaving 70,
                // then 20), and the last call sends the remaining 20. Exactly 50 ids skip the loop
                // and go in one call. An empty list still makes one call with no ids.
                const int batchSize = 50;
                // Working on a copy lets RemoveRange shrink the list as batches are taken. A null
                // idList throws here and is caught below, so the empty result is returned.
                idList = idList.ToList();
                while (idList.Count > batchSize)
                {
                    var subList = idList.Take(batchSize).ToList();
                    // Removing the taken ids before the next pass is what moves the loop forward;
                    // without it the same first 50 would be sent forever.
                    idList.RemoveRange(0, batchSize);
                    // A failing batch is logged inside GetByIdList_retrieve and adds nothing, so
                    // later batches still run and the result simply lacks those rows.
                    result.AddRange(GetByIdList_retrieve(manager, subList, logger, strategy, exCoreInfo));
                }
                result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Batches added before the exception stay in result, so a partial list can be
                // returned.
                logger.LogException(ex, exCoreInfo);
            }
            return result;
        }
        /// <summary>
        /// Fetches one batch with an In clause on the customer code column. Any exception is logged
        /// with exCoreInfo, and the empty list created at the start is returned.
        /// </summary>
        private EntityList<viewCustomerPrimaryDetail> GetByIdList_retrieve(
            PersistenceManager manager,
            List<Int64> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<viewCustomerPrimaryDetail>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCustomerPrimaryDetail));
                query.AddClause(viewCustomerPrimaryDetailDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, idList);
                result = PmUtilities.GetEntities<viewCustomerPrimaryDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return result;
        }

        /// <summary>
        /// Only a viewCustomerPrimaryDetailSearchDTO leads to a query. A null or differently typed
        /// searchParams returns the empty list, just as a lost connection or a failed query does.
        /// </summary>
        public EntityList<viewCustomerPrimaryDetail> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewCustomerPrimaryDetail> result = new EntityList<viewCustomerPrimaryDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewCustomerPrimaryDetailSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewCustomerPrimaryDetail));
                        viewCustomerPrimaryDetailSearchDTO dto = searchParams as viewCustomerPrimaryDetailSearchDTO;
                        // When PositiveStoreCreditOnly is false, no clause is added and the query
                        // runs unfiltered. When it is true, GT 0.00m keeps only rows whose store
                        // credit is above zero, so zero and negative balances drop out.
                        if (dto.PositiveStoreCreditOnly)
                        {
                            query.AddClause(viewCustomerPrimaryDetailDataRow.StoreCreditEntityColumn, EntityQueryOp.GT, 0.00m);
                        }
                        return PmUtilities.GetEntities<viewCustomerPrimaryDetail>(manager, query, strategy); ;
                    }
                    catch (Exception ex)
                    {
                        // After logging, control falls through to the empty result at the end.
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        #endregion Core Persistence

        #region ViewModel Support Methods

        /// <summary>
        /// Runs a query the caller has already built, adding no clauses of its own.
        /// </summary>
        public EntityList<viewCustomerPrimaryDetail> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewCustomerPrimaryDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<viewCustomerPrimaryDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Passes int.MaxValue where the overload below passes the caller's maxPages.
        /// </summary>
        public EntityList<viewCustomerPrimaryDetail> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewCustomerPrimaryDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetPages<viewCustomerPrimaryDetail>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Same as the overload above, except that the page count given to GetPages comes from
        /// maxPages.
        /// </summary>
        public EntityList<viewCustomerPrimaryDetail> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel,
            int maxPages)
        {
            var result = new EntityList<viewCustomerPrimaryDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetPages<viewCustomerPrimaryDetail>(manager, query, strategy, maxPages);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        #endregion ViewModel Support Methods
    }
}
