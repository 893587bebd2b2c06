/*
 * Reads rows of the viewTransactionShippingDetail view by company code, transaction ids, search
 * DTO, single id, or caller-built query, plain or paged. The transaction id read splits its list
 * into batches and sends each batch to a private helper that runs one In query, appending each
 * batch's rows to one result list. Connection checks differ: some reads use
 * PmUtilities.IsConnected, SearchBy and GetByCompanyCode read manager.IsConnected directly, and
 * ToEntityList and the id list read do not check. Failures are logged, with a loggingLevel or with
 * an ExCoreInfo and method name, and become null or an empty list.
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
    public partial class viewTransactionShippingDetailService : IPersistenceService<viewTransactionShippingDetail>, IDisposable
    {
        #region IDisposble
        /// <summary>
        /// The body is empty, so disposing releases nothing and leaves the instance usable.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion

        /// <summary>
        /// Checks manager.IsConnected directly and logs nothing when disconnected. The query built
        /// here filters on the company code.
        /// </summary>
        public EntityList<viewTransactionShippingDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected, the if is skipped and the method falls to the
                // empty list at the end, the same result as a failed query.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewTransactionShippingDetail));
                    query.AddClause(viewTransactionShippingDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewTransactionShippingDetail>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewTransactionShippingDetail>();
        }

        /// <summary>
        /// Sends ids in batches of 250 so that no single In clause grows past that size. The
        /// caller's list is left unchanged: for 600 ids the calls get 250, 250 and then 100.
        /// </summary>
        public EntityList<viewTransactionShippingDetail> GetByTransactionIdList(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Rows from every batch are appended here in batch order. If one batch's helper call
            // fails, it returns an empty list, so that batch adds nothing while the other batches
            // still contribute.
            var shippingDetails = new EntityList<viewTransactionShippingDetail>();

            try
            {
                var limit = 250;
                // ToList makes a working copy that the RemoveRange calls below shrink. A null ids
                // list makes this call throw ArgumentNullException, which the catch logs before
                // the empty list is returned.
                ids = ids.ToList();
                // The loop runs only while more than 250 ids remain, so a list of 250 or fewer
                // goes straight to the single call after it. For 500 ids the loop runs once and
                // the final call gets the other 250.
                while (ids.Count > limit)
                {
                    var idBatch = ids.Take(limit).ToList();
                    ids.RemoveRange(0, limit);
                    shippingDetails.AddRange(GetByTransactionIdList_retrieve(manager, idBatch, logger, strategy, exCoreInfo));
                }

                // The remainder, at most 250 ids, is always sent, even when it is empty because
                // the caller passed an empty list.
                shippingDetails.AddRange(GetByTransactionIdList_retrieve(manager, ids, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // An exception here stops any further batches, but rows already appended from
                // earlier batches are still returned.
                logger.LogException(ex, exCoreInfo, false, "GetByTransactionIdList");
            }

            return shippingDetails;
        }

        /// <summary>
        /// Runs one In query on the TransactionId column for the given batch. On failure it logs
        /// under its own name and returns an empty list rather than throwing, so the caller's loop
        /// keeps going.
        /// </summary>
        private EntityList<viewTransactionShippingDetail> GetByTransactionIdList_retrieve(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var shippingDetails = new EntityList<viewTransactionShippingDetail>();

            try
            {
                var query = new RdbQuery(typeof(viewTransactionShippingDetail));
                query.AddClause(viewTransactionShippingDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.In, ids);
                shippingDetails = PmUtilities.GetEntities<viewTransactionShippingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, "GetByTransactionIdList_retrieve");
            }

            return shippingDetails;
        }

        /// <summary>
        /// Reads manager.IsConnected directly instead of calling PmUtilities.IsConnected. The DTO
        /// is used only when searchParams is a viewTransactionShippingDetailSearchDTO, so null or
        /// any other type returns the empty list.
        /// </summary>
        public EntityList<viewTransactionShippingDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionShippingDetail>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                if (searchParams is viewTransactionShippingDetailSearchDTO)
                {
                    var searchDTO = searchParams as viewTransactionShippingDetailSearchDTO;

                    try
                    {
                        var query = new RdbQuery(typeof(viewTransactionShippingDetail));

                        // CompanyCode and TransactionId count as set only when positive, and each
                        // then adds an equality clause.
                        if (searchDTO.CompanyCode > 0)
                        {
                            query.AddClause(viewTransactionShippingDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);
                        }

                        if (searchDTO.TransactionId > 0)
                        {
                            query.AddClause(viewTransactionShippingDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, searchDTO.TransactionId);
                        }

                        // The two TimeStamp bounds are each optional and inclusive, using GE for
                        // the start and LE for the end, both on the TimeStamp column.
                        if (searchDTO.TimeStamp_Start != null)
                        {
                            query.AddClause(viewTransactionShippingDetailDataRow.TimeStampEntityColumn, EntityQueryOp.GE, searchDTO.TimeStamp_Start);
                        }

                        if (searchDTO.TimeStamp_End != null)
                        {
                            query.AddClause(viewTransactionShippingDetailDataRow.TimeStampEntityColumn, EntityQueryOp.LE, searchDTO.TimeStamp_End);
                        }

                        // Null and empty id lists are both skipped, so an empty list widens the
                        // search rather than matching no rows.
                        if (searchDTO.ShippingDetailIds != null && searchDTO.ShippingDetailIds.Count > 0)
                        {
                            query.AddClause(viewTransactionShippingDetailDataRow.IdEntityColumn, EntityQueryOp.In, searchDTO.ShippingDetailIds);
                        }

                        return PmUtilities.GetEntities<viewTransactionShippingDetail>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        public EntityList<viewTransactionShippingDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionShippingDetail>();

            try
            {
                // No connection check runs before the caller's query here; any exception
                // GetEntities throws is logged and replaced by the empty list.
                return PmUtilities.GetEntities<viewTransactionShippingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        public viewTransactionShippingDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Null comes back both when the connection check fails, with no log line added
                // here, and when the query throws.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewTransactionShippingDetail));
                    query.AddClause(viewTransactionShippingDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewTransactionShippingDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<viewTransactionShippingDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTransactionShippingDetail>();
            }
            try
            {
                // GetPages is called without the int.MaxValue last argument that the other two
                // view services pass.
                return PmUtilities.GetPages<viewTransactionShippingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTransactionShippingDetail>();
        }
    }
}
