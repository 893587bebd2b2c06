/*
 * Loads TransactionShippingDetail entities through an IdeaBlade PersistenceManager by id, by
 * optional criteria from a search DTO, or by a query the caller has already built, either plain or
 * paged. Each method first calls PmUtilities.IsConnected. When there is no connection it logs an
 * info message and returns null or an empty list without querying. Query exceptions go to the
 * caller's logging service, so callers receive null or an empty list instead of an exception. The
 * class keeps no state; the manager, logger, strategy and logging level are all passed in on each
 * call.
 */
namespace EntityServices.Services
{
    using System;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using EntityServices.DTO;

    public class TransactionShippingDetailService: IPersistenceService<TransactionShippingDetail>
    {
        /// <summary>
        /// The class has no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null both when there is no connection and when the query throws, so a null
        /// result does not show which one happened.
        /// </summary>
        public TransactionShippingDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {

                // A single equality clause on the Id column, with the caller's strategy passed
                // straight to manager.GetEntity.
                RdbQuery query = new RdbQuery(typeof(TransactionShippingDetail));
                query.AddClause(TransactionShippingDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<TransactionShippingDetail>(query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById");

            }
            return null;
        }

        public EntityList<TransactionShippingDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The list is created before the connection check, so every exit path returns a
            // non-null list.
            EntityList<TransactionShippingDetail> list = new EntityList<TransactionShippingDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            // If searchParams is some other type, SearchParams becomes null. The first property
            // read below then throws inside the try, the exception is logged, and the empty list
            // is returned.
            var SearchParams = searchParams as TransactionShippingDetailSearchDTO;

            try
            {
                // A criterion counts only when it is positive, so an Id, CompanyCode or
                // TransactionId of zero or less adds no clause. If all three are unset, the query
                // runs with no clauses.
                RdbQuery query = new RdbQuery(typeof(TransactionShippingDetail));

                // Add search parameters if they are provided
                if (SearchParams.Id > 0)
                {
                    query.AddClause(TransactionShippingDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, SearchParams.Id);
                }

                if (SearchParams.CompanyCode > 0)
                {
                    query.AddClause(TransactionShippingDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, SearchParams.CompanyCode);
                }

                if (SearchParams.TransactionId > 0)
                {
                    query.AddClause(TransactionShippingDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, SearchParams.TransactionId);
                }

                // The list is replaced only when GetEntities returns; if it throws, the empty list
                // from above is what the method returns.
                list = PmUtilities.GetEntities<TransactionShippingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");

            }

            return list;
        }

        public EntityList<TransactionShippingDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionShippingDetail>();
            }
            try
            {
                // Unlike SearchBy, this call passes an extra argument of 1 to GetEntities.
                return PmUtilities.GetEntities<TransactionShippingDetail>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                // This exception is logged without the method name that the other methods in this
                // class pass.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionShippingDetail>();
        }

        /// <summary>
        /// Uses the same guard and fallback as ToEntityList, but sends the PagedRdbQuery to
        /// PmUtilities.GetPages; it returns a fresh empty list, not null, on failure.
        /// </summary>
        public EntityList<TransactionShippingDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionShippingDetail>();
            }
            try
            {
                return PmUtilities.GetPages<TransactionShippingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionShippingDetail>();
        }
    }
}
