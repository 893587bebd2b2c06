/*
 * Reads viewPOSCustomerTransactions rows through a PersistenceManager passed into every call,
 * keeping no state of its own. GetById, SearchBy and the two ToEntityList methods check the
 * manager with PmUtilities.IsConnected first and return null or an empty list when it is not
 * connected. GetByDateRangeLineItemCustomer skips that check and logs through ExCoreInfo rather
 * than a logging level. Both search methods translate a viewPOSCustomerTransactionsSearchDTO into
 * RdbQuery clauses, using AddOperator(Or) to pair two clauses into one alternative that is ANDed
 * with the rest. Exceptions are logged and swallowed throughout.
 */
namespace EntityServices.Services
{
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using RT2_5.Models.Unmapped;
    using System;

    public class viewPOSCustomerTransactionsService : IPersistenceService<viewPOSCustomerTransactions>
    {
        public void Dispose() { }

        /// <summary>
        /// Equality lookup on the Id column. Both catch blocks only log, so any failure ends at the
        /// trailing return null, which is the same result as a disconnected manager.
        /// </summary>
        public viewPOSCustomerTransactions GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(viewPOSCustomerTransactions));
                    query.AddClause(viewPOSCustomerTransactionsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewPOSCustomerTransactions>(query, strategy);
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

            return null;
        }

        /// <summary>
        /// Unlike the other methods, this one does not call PmUtilities.IsConnected first. Any
        /// exception is logged with exCoreInfo and the empty list is returned, as it is for a DTO
        /// of another type.
        /// </summary>
        public EntityList<viewPOSCustomerTransactions> GetByDateRangeLineItemCustomer(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entityList = new EntityList<viewPOSCustomerTransactions>();

            try
            {
                if (searchParams is EntityServices.DTO.viewPOSCustomerTransactionsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewPOSCustomerTransactions));
                        var dto = searchParams as EntityServices.DTO.viewPOSCustomerTransactionsSearchDTO;

                        // The StartDate column is bounded by the DTO's EndDate_begin and
                        // EndDate_end. Both are passed unconditionally, with no HasValue check
                        // such as SearchBy makes.
                        query.AddClause(viewPOSCustomerTransactionsDataRow.StartDateEntityColumn, EntityQueryOp.Between, new object[] { dto.EndDate_begin, dto.EndDate_end });

                        // Voided transactions are excluded by default; setting IncludeVoided to
                        // true drops the status clause entirely.
                        if (!dto.IncludeVoided)
                        {
                            query.AddClause(viewPOSCustomerTransactionsDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, "Voided");
                        }

                        // The AddOperator(Or) that follows joins these two clauses, so a row
                        // matches when either its CustomerCode or its LineItemCustomerCode equals
                        // the DTO's code. For example, code 42 matches a transaction owned by
                        // customer 42 or one with a line item for customer 42, still within the
                        // date range and status filter.
                        query.AddClause(viewPOSCustomerTransactionsDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        query.AddClause(viewPOSCustomerTransactionsDataRow.LineItemCustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        // Must come directly after the two customer clauses. Placed anywhere else,
                        // it would OR a different pair of clauses.
                        query.AddOperator(EntityBooleanOp.Or);

                        return PmUtilities.GetEntities<viewPOSCustomerTransactions>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, exCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return entityList;
        }

        public EntityList<viewPOSCustomerTransactions> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewPOSCustomerTransactions>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.viewPOSCustomerTransactionsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewPOSCustomerTransactions));
                        var dto = searchParams as EntityServices.DTO.viewPOSCustomerTransactionsSearchDTO;

                        // Id and CustomerCode filter only when above zero; the two status filters
                        // apply only when not null or whitespace.
                        if (dto.Id > 0) query.AddClause(viewPOSCustomerTransactionsDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                        if (dto.CustomerCode > 0) query.AddClause(viewPOSCustomerTransactionsDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        if (!string.IsNullOrWhiteSpace(dto.TransactionStatus)) query.AddClause(viewPOSCustomerTransactionsDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, dto.TransactionStatus);
                        // TransactionStatus and TransactionStatus_notEqual are independent, so
                        // both can apply at once, for example equal to one status and not equal to
                        // another.
                        if (!string.IsNullOrWhiteSpace(dto.TransactionStatus_notEqual)) query.AddClause(viewPOSCustomerTransactionsDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, dto.TransactionStatus_notEqual);

                        // IncludeNullEndDate only takes effect when both dates are set. If
                        // IncludeNullEndDate is true but EndDate_end is missing, neither branch
                        // runs and no EndDate clause is added.
                        if (dto.IncludeNullEndDate && dto.EndDate_begin.HasValue && dto.EndDate_end.HasValue)
                        {
                            query.AddClause(viewPOSCustomerTransactionsDataRow.EndDateEntityColumn, EntityQueryOp.Between, new object[] { dto.EndDate_begin, dto.EndDate_end });
                            query.AddClause(viewPOSCustomerTransactionsDataRow.EndDateEntityColumn, EntityQueryOp.IsNull);
                            // ORs the Between and IsNull clauses just added, so rows whose EndDate
                            // falls in the range or is null match. That pair is still ANDed with
                            // the earlier filters.
                            query.AddOperator(EntityBooleanOp.Or);
                        }
                        else if (dto.EndDate_begin.HasValue && dto.EndDate_end.HasValue)
                        {
                            // Without IncludeNullEndDate, rows with a null EndDate fail the
                            // Between test and drop out.
                            query.AddClause(viewPOSCustomerTransactionsDataRow.EndDateEntityColumn, EntityQueryOp.Between, new object[] { dto.EndDate_begin, dto.EndDate_end });
                        }

                        return PmUtilities.GetEntities<viewPOSCustomerTransactions>(manager, query, strategy);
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

            return entityList;
        }

        /// <summary>
        /// Runs the caller's RdbQuery unchanged through PmUtilities.GetEntities. Disconnection and
        /// exceptions both give an empty list.
        /// </summary>
        public EntityList<viewPOSCustomerTransactions> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewPOSCustomerTransactions>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<viewPOSCustomerTransactions>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Paged form of ToEntityList, which forwards the PagedRdbQuery to PmUtilities.GetPages
        /// with int.MaxValue as the last argument.
        /// </summary>
        public EntityList<viewPOSCustomerTransactions> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewPOSCustomerTransactions>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetPages<viewPOSCustomerTransactions>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
    }
}
