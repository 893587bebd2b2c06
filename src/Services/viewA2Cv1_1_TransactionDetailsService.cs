/*
 * Reads rows of viewA2Cv1_1_TransactionDetails with a PersistenceManager supplied on each call,
 * and holds no state of its own. Every method checks the connection first and logs when it is
 * down. It then builds or runs a query through the manager or PmUtilities. Exceptions are logged
 * at the caller's loggingLevel rather than thrown, so the caller sees null from GetById and an
 * empty list from the list methods when anything fails.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
namespace EntityServices.Services
{
    /// <summary>
    /// Dispose is empty because the service holds no fields and the manager belongs to the caller.
    /// </summary>
    public class viewA2Cv1_1_TransactionDetailsService : IPersistenceService<viewA2Cv1_1_TransactionDetails>, IDisposable
    {
        public void Dispose() { }
        /// <summary>
        /// Matches the Id argument against the view's Id column itself. It returns null when the
        /// manager is disconnected or when the query throws.
        /// </summary>
        public viewA2Cv1_1_TransactionDetails GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(viewA2Cv1_1_TransactionDetails));

                query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewA2Cv1_1_TransactionDetails>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        /// <summary>
        /// The result is never null. It is empty when the manager is disconnected, when
        /// searchParams is null or another DTO type, or when building or running the query throws.
        /// </summary>
        public EntityList<viewA2Cv1_1_TransactionDetails> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_TransactionDetails> newList = new EntityList<viewA2Cv1_1_TransactionDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                if (searchParams is viewA2Cv1_1_TransactionDetailsSearchDTO)
                {


                    try
                    {
                        var query = new RdbQuery(typeof(viewA2Cv1_1_TransactionDetails));

                        var searchValues = searchParams as viewA2Cv1_1_TransactionDetailsSearchDTO;

                        // Each of the four id filters is added only for values above zero, so zero
                        // means no filter. With A2COrderId 10 and A2CCustomerId 5, the query
                        // carries two EQ clauses, one for each column.
                        if (searchValues.WebStoreProviderId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, searchValues.WebStoreProviderId);
                        }

                        if (searchValues.Api2CartCredId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, searchValues.Api2CartCredId);
                        }

                        if (searchValues.A2COrderId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.A2COrderIdEntityColumn, EntityQueryOp.EQ, searchValues.A2COrderId);
                        }

                        if (searchValues.A2CCustomerId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.A2CCustomerIdEntityColumn, EntityQueryOp.EQ, searchValues.A2CCustomerId);
                        }
                        // This search has no status or date filters, so a DTO whose ids are all
                        // zero reaches this call with a query that has no clauses.
                        return PmUtilities.GetEntities<viewA2Cv1_1_TransactionDetails>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Caught errors fall through to the final return and leave the caller with
                        // the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Runs the caller-built RdbQuery unchanged through PmUtilities.GetEntities with the
        /// literal 1. It returns an empty list when the manager is disconnected or the query
        /// throws.
        /// </summary>
        public EntityList<viewA2Cv1_1_TransactionDetails> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_TransactionDetails> newList = new EntityList<viewA2Cv1_1_TransactionDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetEntities<viewA2Cv1_1_TransactionDetails>(manager, query, strategy, 1);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Runs the caller's PagedRdbQuery through PmUtilities.GetPages, passing Int32.MaxValue,
        /// with the same empty-list fallback.
        /// </summary>
        public EntityList<viewA2Cv1_1_TransactionDetails> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_TransactionDetails> newList = new EntityList<viewA2Cv1_1_TransactionDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetPages<viewA2Cv1_1_TransactionDetails>(manager, query, strategy, Int32.MaxValue);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
    }
}
