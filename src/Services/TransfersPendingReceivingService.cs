/*
 * Reads TransfersPendingReceiving entities through an IdeaBlade PersistenceManager in four ways:
 * by id, by a search DTO of optional filters, or by a query the caller built, either whole or
 * paged. Every public method first runs the PmUtilities connection check. When that check fails,
 * the method logs an info message and returns null or an empty list without querying. Exceptions
 * raised while querying are logged through the supplied logger and give the same null or empty
 * result, so callers can't tell a failed query from one that matched nothing.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;


namespace EntityServices.Services
{
    public class TransfersPendingReceivingService : IPersistenceService<TransfersPendingReceiving>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release; the empty body satisfies
        /// IDisposable so callers can wrap the service in a using block.
        /// </summary>
        public void Dispose() { }


        /// <summary>
        /// Builds a single equality clause on the Id column and lets the manager return the
        /// matching entity under the given query strategy. A failed connection check or any
        /// exception yields null.
        /// </summary>
        public TransfersPendingReceiving GetById(PersistenceManager manager, long Id, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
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
                    RdbQuery query = new RdbQuery(typeof(TransfersPendingReceiving));
                    query.AddClause(TransfersPendingReceivingDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<TransfersPendingReceiving>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after an exception in either try block has been logged, so null here
            // means failure rather than a missing row.
            return null;
        }

        /// <summary>
        /// Turns the search DTO into an RdbQuery, where each filter field adds a clause only when
        /// it is positive. Zero or a negative value means no filter on that column.
        /// </summary>
        public EntityList<TransfersPendingReceiving> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransfersPendingReceiving> entities = new EntityList<TransfersPendingReceiving>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // The is test is false for null and for any other DTO type, so either falls
                // through to the empty list without running a query.
                if (searchParams is TransfersPendingReceivingSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(TransfersPendingReceiving));
                        TransfersPendingReceivingSearchDTO search = searchParams as TransfersPendingReceivingSearchDTO;


                        // Example: CompanyCode 5, Id 0 and POId 7 add two clauses, company equal
                        // to 5 and PO equal to 7. With every field at zero the query has no
                        // clauses at all.
                        if (search.CompanyCode > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }
                        if (search.Id > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id);
                        }

                        if (search.SourceInvGroupId > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.SourceInvGroupIdEntityColumn, EntityQueryOp.EQ, search.SourceInvGroupId);
                        }

                        if (search.DestinationInvGroupId > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.DestinationInvGroupIdEntityColumn, EntityQueryOp.EQ, search.DestinationInvGroupId);
                        }

                        // This adds a second clause on the same destination column as the equality
                        // above. DestinationInvGroupId 3 with ExcludeDestinationInvGroupId 4 still
                        // matches group 3, while both set to 3 can match no row.
                        if (search.ExcludeDestinationInvGroupId > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.DestinationInvGroupIdEntityColumn, EntityQueryOp.NE, search.ExcludeDestinationInvGroupId);
                        }

                        if (search.POId > 0)
                        {
                            query.AddClause(TransfersPendingReceivingDataRow.POIdEntityColumn, EntityQueryOp.EQ, search.POId);
                        }

                        // The span asks for the related PendingTransferDetail entities to be
                        // fetched along with the matched rows, so they come back with the results
                        // instead of needing a separate query.
                        query.AddSpan(EntityRelations.TransfersPendingReceiving_PendingTransferDetail);

                        return PmUtilities.GetEntities<TransfersPendingReceiving>(manager, query, strategy, 1);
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
            // Returned after a logged exception, or when searchParams is not a
            // TransfersPendingReceivingSearchDTO.
            return entities;
        }

        /// <summary>
        /// Runs a caller-built query unchanged. Nothing checks that the query targets
        /// TransfersPendingReceiving, so it must be built for that type.
        /// </summary>
        public EntityList<TransfersPendingReceiving> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransfersPendingReceiving> entities = new EntityList<TransfersPendingReceiving>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetEntities<TransfersPendingReceiving>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: the PagedRdbQuery goes to PmUtilities.GetPages with
        /// Int32.MaxValue as its last argument, and the same empty-list fallbacks apply.
        /// </summary>
        public EntityList<TransfersPendingReceiving> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query
            , QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransfersPendingReceiving> entities = new EntityList<TransfersPendingReceiving>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetPages<TransfersPendingReceiving>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
    }
}
