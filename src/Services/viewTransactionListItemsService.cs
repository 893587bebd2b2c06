/*
 * Reads rows of the viewTransactionListItems view: by one transaction detail id, by a search DTO
 * with several optional filters, or by a caller-built query, plain or paged. Each public read
 * first gates on PmUtilities.IsConnected, logging a notice and returning null or an empty list
 * when that fails. SearchBy builds its query from several inputs and adds each DTO filter only
 * when it holds a usable value, so an empty DTO yields a query with no clauses. Exceptions are
 * logged at the given loggingLevel and replaced by null or an empty list.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    public class viewTransactionListItemsService : IPersistenceService<viewTransactionListItems>
    {

        #region IDisposble
        public void Dispose()
        {

        }
        #endregion

        #region Get Records
        public viewTransactionListItems GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionListItems));

                // The Id argument is compared with the TransactionDetailId column, not with an Id
                // column, so callers must pass a transaction detail id here.
                query.AddClause(viewTransactionListItemsDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewTransactionListItems>(query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewTransactionListItems> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionListItems>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // Null or any type other than viewTransactionListItemsSearchDTO fails this test
                // and goes straight to the empty list at the end.
                if (searchParams is viewTransactionListItemsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewTransactionListItems));
                        var searchDTO = searchParams as viewTransactionListItemsSearchDTO;

                        // Integer filters treat zero or below as unset: TransactionId, InvGroupId
                        // and ProductId each add an equality clause only when positive.
                        if (searchDTO.TransactionId > 0)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, searchDTO.TransactionId);
                        }

                        if (searchDTO.InvGroupId > 0)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.InvGroupId);
                        }

                        if (searchDTO.ProductId > 0)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchDTO.ProductId);
                        }

                        // Both date bounds filter the StartDate column and include their
                        // endpoints, using GE for StartDate and LE for EndDate. A row whose start
                        // date equals either bound is returned, and setting only one bound leaves
                        // the range open on the other side.
                        if (searchDTO.StartDate.HasValue)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.StartDateEntityColumn, EntityQueryOp.GE, searchDTO.StartDate);
                        }

                        if (searchDTO.EndDate.HasValue)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.StartDateEntityColumn, EntityQueryOp.LE, searchDTO.EndDate);
                        }

                        // The null-conditional Count() gives null for a null collection, and null
                        // > 0 is false. Both a null and an empty status collection therefore skip
                        // the In clause; the same holds for TransactionTypes below.
                        if (searchDTO.TransactionStatuses?.Count() > 0)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, searchDTO.TransactionStatuses);
                        }

                        if (searchDTO.TransactionTypes?.Count() > 0)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.TransactionTypeEntityColumn, EntityQueryOp.In, searchDTO.TransactionTypes);
                        }

                        // ExcludeVoided can only narrow the result. When true, only rows with
                        // IsVoided false are kept; when false, no clause is added, so voided and
                        // unvoided rows both come back.
                        if (searchDTO.ExcludeVoided)
                        {
                            query.AddClause(viewTransactionListItemsDataRow.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
                        }

                        return PmUtilities.GetEntities<viewTransactionListItems>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logging here does not return; control falls to the empty list at the
                        // end, the same result a DTO of another type gets.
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

        /// <summary>
        /// Runs the caller's query as given, only after the connection check passes.
        /// </summary>
        public EntityList<viewTransactionListItems> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionListItems>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                return PmUtilities.GetEntities<viewTransactionListItems>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        /// <summary>
        /// USE NUMBER PAGES
        /// </summary>
        public EntityList<viewTransactionListItems> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionListItems>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // Uses the same int.MaxValue last argument to GetPages as the detail ids service.
                return PmUtilities.GetPages<viewTransactionListItems>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        #endregion Get Records
    }
}
