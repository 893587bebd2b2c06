/*
 * Reads TransactionCommission rows by Id, by owning transaction, by search DTO, or by a
 * caller-built query. The lookup by transaction reaches commissions through the TransactionDetail
 * relation, so it returns commissions attached to any detail of that transaction. Methods keep no
 * state of their own and log failures, returning null or an empty list. GetByTransactionId logs
 * through the ExCoreInfo overload rather than a logging level, and it skips the connection check
 * the other methods make.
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
    public class TransactionCommissionService : IPersistenceService<TransactionCommission>, IDisposable
    {
        /// <summary>
        /// Implemented explicitly, so Dispose can only be called through an IDisposable reference,
        /// such as a using block, and not on a TransactionCommissionService variable; it has
        /// nothing to release.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        /// <summary>
        /// Unlike the Id lookups in the other services, this calls manager.GetEntity directly
        /// rather than going through PmUtilities. A disconnected manager gets an info log and null,
        /// and an exception also ends in null.
        /// </summary>
        public TransactionCommission GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                // A false result from this direct re-check falls through to the null return at the
                // end.
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(TransactionCommission));
                    q.AddClause(TransactionCommissionDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<TransactionCommission>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// For transactionId 42, the subquery keeps commissions whose related TransactionDetail row
        /// has TransactionId 42. There is no connection check, and failures are logged with
        /// exCoreInfo while the list stays empty.
        /// </summary>
        public EntityList<TransactionCommission> GetByTransactionId(PersistenceManager manager,
            long transactionId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Replaced only when the query succeeds, so an exception leaves this empty list as the
            // result.
            EntityList<TransactionCommission> tcList = new EntityList<TransactionCommission>();
            try
            {
                RdbQuery q = new RdbQuery(typeof(TransactionCommission));
                RdbSubquery sub = q.AddSubquery(EntityRelations.TransactionDetail_TransactionCommission);
                sub.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);

                tcList = PmUtilities.GetEntities<TransactionCommission>(manager, q, strategy);
                
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return tcList;
        }

        public EntityList<TransactionCommission> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionCommission> tcList = new EntityList<TransactionCommission>();
            // This check is outside the try, so an exception from the connection test reaches the
            // caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tcList;
            }

            try
            {
                // Any other DTO type, or null, returns the empty list without logging.
                if (searchParams is TransactionCommissionSearchDTO)
                {
                    try
                    {
                        TransactionCommissionSearchDTO s = searchParams as TransactionCommissionSearchDTO;

                        RdbQuery q = new RdbQuery(typeof(TransactionCommission));
                        // CompanyCode is always applied, even when 0, while Id and EmployeeId are
                        // optional. CompanyCode 3, Id 0, EmployeeId 17 gives two clauses:
                        // CompanyCode = 3 and CommissionEmployeeId = 17.
                        q.AddClause(TransactionCommissionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);
                        if (s.Id > 0) { q.AddClause(TransactionCommissionDataRow.IdEntityColumn, EntityQueryOp.EQ, s.Id); }
                        if (s.EmployeeId > 0) { q.AddClause(TransactionCommissionDataRow.CommissionEmployeeIdEntityColumn, EntityQueryOp.EQ, s.EmployeeId); }

                        return PmUtilities.GetEntities<TransactionCommission>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logs and falls through to the empty tcList.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tcList;
        }

        /// <summary>
        /// Forwards the caller's query unchanged, adding only the connection guard and the
        /// empty-list fallback.
        /// </summary>
        public EntityList<TransactionCommission> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionCommission> tcList = new EntityList<TransactionCommission>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tcList;
            }

            try
            {
                return PmUtilities.GetEntities<TransactionCommission>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tcList;
        }

        /// <summary>
        /// The PagedRdbQuery goes unchanged to PmUtilities.GetPages, with the same guard and
        /// fallback as ToEntityList.
        /// </summary>
        public EntityList<TransactionCommission> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionCommission>();
            }
            try
            {
                return PmUtilities.GetPages<TransactionCommission>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionCommission>();
        }
    }
}
