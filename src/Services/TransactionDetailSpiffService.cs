/*
 * Reads TransactionDetailSpiff rows, which carry no company code of their own. Company and
 * transaction filters therefore reach them through a subquery on the TransactionDetail relation,
 * while the lookup by Id and the search match the spiff's own TransactionDetailId column. No state
 * is kept between calls. Each method logs exceptions and answers with null or an empty list, and
 * all but GetByTransactionId first confirm the manager is connected.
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

namespace EntityServices.Services
{
    public class TransactionDetailSpiffService : IPersistenceService<TransactionDetailSpiff>
    {
        /// <summary>
        /// Has nothing to release; no fields are held and the manager belongs to the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// For companyCode 5, this returns every spiff attached to a TransactionDetail row whose
        /// CompanyCode is 5. The query runs through manager.GetEntities directly rather than
        /// PmUtilities.
        /// </summary>
        public EntityList<TransactionDetailSpiff> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransactionDetailSpiff>();
                }

                // A false result from this direct re-check falls through to the empty list at the
                // end.
                if (manager.IsConnected)
                {
                    // No CompanyCode column here - this records the individual payment of a given transaction detail,
                    // so the company is matched through that detail.
                    RdbQuery q = new RdbQuery(typeof(TransactionDetailSpiff));
                    // AddSubquery returns the subquery itself, so the CompanyCode clause is
                    // applied on the TransactionDetail side, not to the spiff query.
                    q.AddSubquery(EntityRelations.TransactionDetail_TransactionDetailSpiff).AddClause(TransactionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<TransactionDetailSpiff>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<TransactionDetailSpiff>();
        }

        /// <summary>
        /// The Id argument is compared with the TransactionDetailId column, so this returns the
        /// spiff recorded against that transaction detail. manager.GetEntity is called directly. A
        /// disconnected manager and an exception both yield null, and only the disconnected case
        /// writes an info log.
        /// </summary>
        public TransactionDetailSpiff GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This check sits outside the try, so an exception thrown by the connection test
            // itself reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery q = new RdbQuery(typeof(TransactionDetailSpiff));
                q.AddClause(TransactionDetailSpiffDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<TransactionDetailSpiff>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);

                return null;
            }
        }

        /// <summary>
        /// For transactionId 42, the subquery keeps spiffs whose related TransactionDetail has
        /// TransactionId 42. There is no connection check, and an exception is logged with
        /// exCoreInfo while the list stays empty.
        /// </summary>
        public EntityList<TransactionDetailSpiff> GetByTransactionId(PersistenceManager manager,
            long transactionId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<TransactionDetailSpiff> spiffs = new EntityList<TransactionDetailSpiff>();

            try
            {
                RdbQuery q = new RdbQuery(typeof(TransactionDetailSpiff));
                RdbSubquery sub = q.AddSubquery(EntityRelations.TransactionDetail_TransactionDetailSpiff);
                sub.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);

                // Assigned only on success; after an exception the initial empty list is what gets
                // returned.
                spiffs = PmUtilities.GetEntities<TransactionDetailSpiff>(manager, q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            
            return spiffs;
        }

        /// <summary>
        /// TransactionDetailId is the only filter. When it is 0 or less, the query has no clauses
        /// at all.
        /// </summary>
        public EntityList<TransactionDetailSpiff> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionDetailSpiff> tdList = new EntityList<TransactionDetailSpiff>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tdList;
            }

            try
            {
                // Any other DTO type, or null, skips the query and returns the empty tdList
                // without logging.
                if (searchParams is TransactionDetailSpiffSearchDTO)
                {
                    try
                    {
                        RdbQuery q = new RdbQuery(typeof(TransactionDetailSpiff));
                        TransactionDetailSpiffSearchDTO s = searchParams as TransactionDetailSpiffSearchDTO;

                        // No CompanyCode column here - this records the individual payment of a given transaction detail.  So not using CompanyCode to filter.

                        if (s.TransactionDetailId > 0) { q.AddClause(TransactionDetailSpiffDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, s.TransactionDetailId); }

                        return PmUtilities.GetEntities<TransactionDetailSpiff>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logs and falls through to the empty tdList; the outer catch covers only
                        // the type test.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tdList;
        }

        /// <summary>
        /// Runs the caller's query as given. Disconnected managers and exceptions both produce the
        /// empty tdList.
        /// </summary>
        public EntityList<TransactionDetailSpiff> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionDetailSpiff> tdList = new EntityList<TransactionDetailSpiff>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tdList;
            }

            try
            {
                return PmUtilities.GetEntities<TransactionDetailSpiff>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tdList;
        }

        /// <summary>
        /// Forwards the PagedRdbQuery unchanged to PmUtilities.GetPages, with the same connection
        /// guard and empty-list fallback as ToEntityList.
        /// </summary>
        public EntityList<TransactionDetailSpiff> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionDetailSpiff>();
            }
            try
            {
                return PmUtilities.GetPages<TransactionDetailSpiff>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionDetailSpiff>();
        }
    }
}
