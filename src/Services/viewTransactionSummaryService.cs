/*
 * Reads viewTransactionSummary rows through an IdeaBlade PersistenceManager: one row by Id, a
 * filtered list from a viewTransactionSummarySearchDTO, or the results of a plain or paged query
 * built by the caller. Each query method checks the connection through PmUtilities.IsConnected
 * before touching the manager. Each also catches exceptions, logs them through the supplied
 * ILoggingService, and returns null for the single lookup or an empty EntityList for lists.
 * SearchBy turns each set field of the DTO into one RdbQuery clause, including inclusive bounds on
 * StartDate and EndDate, and runs the query through PmUtilities.GetEntities.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewTransactionSummaryService : IPersistenceService<viewTransactionSummary>
    {
        public viewTransactionSummary GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A disconnected manager yields null after an info log, the same result a failed query
            // gives.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionSummary));
                // Matches the Id column exactly, and GetEntity returns the single entity found for
                // that value.
                query.AddClause(viewTransactionSummaryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewTransactionSummary>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewTransactionSummary> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewTransactionSummary> result = new EntityList<viewTransactionSummary>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                // The pattern both tests and casts; null or any other DTO type returns the empty
                // list without building a query.
                if (!(searchParams is viewTransactionSummarySearchDTO dto))
                    return result;

                RdbQuery query = new RdbQuery(typeof(viewTransactionSummary));

                // Numeric filters apply only when they are above 0, so 0 means no filter on
                // CompanyCode, InvGroupId or TransactionTypeId.
                if (dto.CompanyCode > 0)
                {
                    query.AddClause(viewTransactionSummaryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                }

                if (dto.InvGroupId > 0)
                {
                    query.AddClause(viewTransactionSummaryDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                }

                // StatusList becomes one In clause over the whole list, and an empty list adds
                // nothing. StatusList must not be null, since reading Count on null throws and the
                // catch below then returns the empty result.
                if (dto.StatusList.Count > 0)
                {
                    query.AddClause(viewTransactionSummaryDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, dto.StatusList);
                }

                // Each date pair forms an inclusive range on its column. With StartDate_start at
                // day A and StartDate_End at day B, GE and LE keep rows whose StartDate falls from
                // A through B, and setting only one bound leaves the range open on the other side.
                if (dto.StartDate_start != null)
                    query.AddClause(viewTransactionSummaryDataRow.StartDateEntityColumn, EntityQueryOp.GE, dto.StartDate_start);

                if (dto.StartDate_End != null)
                    query.AddClause(viewTransactionSummaryDataRow.StartDateEntityColumn, EntityQueryOp.LE, dto.StartDate_End);

                if (dto.EndDate_start != null)
                    query.AddClause(viewTransactionSummaryDataRow.EndDateEntityColumn, EntityQueryOp.GE, dto.EndDate_start);

                if (dto.EndDate_End != null)
                    query.AddClause(viewTransactionSummaryDataRow.EndDateEntityColumn, EntityQueryOp.LE, dto.EndDate_End);

                // A null IsVoided adds no filter; any other value must equal the IsVoided column.
                if (dto.IsVoided != null)
                {
                    query.AddClause(viewTransactionSummaryDataRow.IsVoidedEntityColumn, EntityQueryOp.EQ, dto.IsVoided);
                }

                if (dto.TransactionTypeId > 0)
                {
                    query.AddClause(viewTransactionSummaryDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, dto.TransactionTypeId);
                }

                return PmUtilities.GetEntities<viewTransactionSummary>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return result;
            }
        }

        /// <summary>
        /// Runs a query built by the caller without changing it.
        /// </summary>
        public EntityList<viewTransactionSummary> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewTransactionSummary> result = new EntityList<viewTransactionSummary>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<viewTransactionSummary>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return result;
            }
        }

        public EntityList<viewTransactionSummary> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewTransactionSummary> result = new EntityList<viewTransactionSummary>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                // Paging comes entirely from the PagedRdbQuery, and GetPages returns the rows it
                // selects.
                return PmUtilities.GetPages<viewTransactionSummary>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return result;
            }
        }

        /// <summary>
        /// Holds no state, so Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
