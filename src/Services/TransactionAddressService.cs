/*
 * Reads TransactionAddress rows by company, by Id, by search DTO or by a caller-built query, each
 * time running an RdbQuery through PmUtilities or the PersistenceManager passed in. The class
 * keeps no fields, so every result depends only on the arguments. The synchronous methods share
 * one pattern: verify the connection, build or forward the query, then log any exception and
 * answer with null or a fresh empty list. ToEntityListAsync is the exception to that pattern. It
 * starts a fetch on the manager from a thread-pool task, tagging it with a new Guid, and returns
 * that Guid.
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
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class TransactionAddressService : IPersistenceService<TransactionAddress>
    {
        /// <summary>
        /// Has nothing to release; the class holds no fields and never disposes the manager it is
        /// handed.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every address whose CompanyCode equals companyCode. Unlike SearchBy, a
        /// companyCode of 0 is still used as the filter value rather than meaning "any".
        /// </summary>
        public EntityList<TransactionAddress> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransactionAddress>();
                }

                // The manager is re-checked directly; if it reports false, control falls through
                // to the empty list at the end.
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(TransactionAddress));
                    q.AddClause(TransactionAddressDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<TransactionAddress>(manager, q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<TransactionAddress>();
        }

        /// <summary>
        /// Looks up one address by Id. A failed connection check returns null without an info log,
        /// and an exception is logged and also yields null.
        /// </summary>
        public TransactionAddress GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(TransactionAddress));
                    query.AddClause(TransactionAddressDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<TransactionAddress>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// The connection check runs before the try, so an exception from it is not caught here and
        /// reaches the caller.
        /// </summary>
        public EntityList<TransactionAddress> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionAddress> tList = new EntityList<TransactionAddress>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tList;
            }

            try
            {
                // A DTO of any other type, or null, skips the query and returns the empty tList
                // without logging.
                if (searchParams is TransactionAddressSearchDTO)
                {
                    try
                    {
                        TransactionAddressSearchDTO search = searchParams as TransactionAddressSearchDTO;

                        RdbQuery q = new RdbQuery(typeof(TransactionAddress));
                        // Zero or negative fields add no clause: TransactionId 55 with CompanyCode
                        // 0 filters on TransactionId alone, and an all-zero DTO produces a query
                        // with no clauses.
                        if (search.CompanyCode > 0) { q.AddClause(TransactionAddressDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode); }
                        if (search.TransactionId > 0) { q.AddClause(TransactionAddressDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, search.TransactionId); }

                        return PmUtilities.GetEntities<TransactionAddress>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs and falls through to the empty tList; the outer
                        // catch covers only the type test.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tList;
        }

        /// <summary>
        /// Forwards the caller's query unchanged; the connection guard and empty-list fallback are
        /// the only additions.
        /// </summary>
        public EntityList<TransactionAddress> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionAddress> eList = new EntityList<TransactionAddress>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return eList;
            }

            try
            {
                return PmUtilities.GetEntities<TransactionAddress>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return eList;
        }

        /// <summary>
        /// Returns as soon as GetEntitiesAsync has been called inside Task.Run. The Guid it hands
        /// back is the same one passed to the manager as the fetch's tag.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task<Guid>.Run(() =>
            {
                // A new Guid per call lets separate fetches be told apart; on success it is the
                // value returned to the caller.
                Guid UniqueId = Guid.NewGuid();

                try
                {
                    // No connection check precedes this call. An exception thrown while starting
                    // the fetch is caught here, logged, and reported as Guid.Empty.
                    manager.GetEntitiesAsync<TransactionAddress>(query, strategy, UniqueId);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);

                    // Guid.Empty marks failure, since Guid.NewGuid does not return the all-zero
                    // value.
                    return Guid.Empty;
                }

                return UniqueId;
            });
        }

        
        /// <summary>
        /// Passes the PagedRdbQuery unchanged to PmUtilities.GetPages, guarded by the same
        /// connection check and empty-list fallback as ToEntityList.
        /// </summary>
        public EntityList<TransactionAddress> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionAddress>();
            }
            try
            {
                return PmUtilities.GetPages<TransactionAddress>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionAddress>();
        }
    }
}
