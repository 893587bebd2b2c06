/*
 * Reads TransactionType entities through an IdeaBlade PersistenceManager. Each call builds an
 * RdbQuery, or takes the caller's, and hands it to the manager or to PmUtilities. No method here
 * calls PmUtilities.IsConnected, and only GetByCompanyCode reads manager.IsConnected before
 * querying. Every query method catches exceptions and logs them. It then returns an empty list, or
 * null from GetById.
 */
using DevExpress.Utils.About;
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using EntityServices.Utilities;


namespace EntityServices.Services
{
    public class TransactionTypeService : IPersistenceService<TransactionType>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the types for companyCode by calling manager.GetEntities directly rather than
        /// PmUtilities. When manager.IsConnected is false, it skips the query and returns an empty
        /// list without logging.
        /// </summary>
        public EntityList<TransactionType> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(TransactionType));
                    query.AddClause(TransactionTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<TransactionType>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return new EntityList<TransactionType>();
        }

        /// <summary>
        /// No connection check is made, so a disconnected manager behaves however GetEntity does;
        /// any exception is logged and null is returned.
        /// </summary>
        public TransactionType GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(TransactionType));
                query.AddClause(TransactionTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<TransactionType>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds a query from a TransactionTypeSearchDTO, adding one clause per filter that is
        /// set; an Id or CompanyCode of zero or below counts as not set. For example, CompanyCode 3
        /// with ExcludeWebOrders true asks for company 3 rows whose Display is not "Web Order".
        /// With no filter set, the query has no clauses and is unfiltered. Any other DTO type, or
        /// null, returns the empty result.
        /// </summary>
        public EntityList<TransactionType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<TransactionType>();

            try
            {
                if (searchParams is TransactionTypeSearchDTO)
                {
                    try
                    {
                        var transactionTypeSearchParams = searchParams as TransactionTypeSearchDTO;

                        var query = new RdbQuery(typeof(TransactionType));
                        if (transactionTypeSearchParams.Id > 0)
                        {
                            query.AddClause(TransactionTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, transactionTypeSearchParams.Id);
                        }
                        if (transactionTypeSearchParams.CompanyCode > 0)
                        {
                            query.AddClause(TransactionTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, transactionTypeSearchParams.CompanyCode);
                        }
                        if (transactionTypeSearchParams.ExcludeWebOrders)
                        {
                            query.AddClause(TransactionTypeDataRow.DisplayEntityColumn, EntityQueryOp.NE, "Web Order");
                        }
                        if (transactionTypeSearchParams.ExcludeWorkOrders)
                        {
                            query.AddClause(TransactionTypeDataRow.DisplayEntityColumn, EntityQueryOp.NE, "Work Order");
                        }
                        if (transactionTypeSearchParams.ExcludeNonReceipt)
                        {
                            // Keeps only rows whose Id is below 100.
                            query.AddClause(TransactionTypeDataRow.IdEntityColumn, EntityQueryOp.LT, 100);
                        }

                        return PmUtilities.GetEntities<TransactionType>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Query errors are logged here; the outer handler only sees exceptions
                        // from outside this block, such as one thrown by this LogException call.
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Runs a caller-built query with no connection check; errors are logged and an empty list
        /// is returned.
        /// </summary>
        public EntityList<TransactionType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionType> result = new EntityList<TransactionType>();

            try
            {
                return PmUtilities.GetEntities<TransactionType>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }

        public EntityList<TransactionType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransactionType> result = new EntityList<TransactionType>();

            try
            {
                // int.MaxValue is passed as an extra GetPages argument, where the other services
                // here call the overload without it.
                return PmUtilities.GetPages<TransactionType>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return result;
        }
    }
}
