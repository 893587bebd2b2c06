/*
 * Reads viewPOSCustomerProducts rows through a PersistenceManager supplied by the caller, holding
 * no state between calls. Every method checks the manager with PmUtilities.IsConnected before
 * querying and returns null or an empty list when it is not connected. SearchBy turns a
 * viewPOSCustomerProductsSearchDTO into ANDed clauses on customer code, transaction status and an
 * end-date window. ToEntityList and ToEntityListPaged instead run queries the caller has already
 * built. Exceptions are logged and swallowed, leaving the same null or empty result as a miss.
 */
namespace EntityServices.Services
{
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using System;

    public class viewPOSCustomerProductsService : IPersistenceService<viewPOSCustomerProducts>
    {
        public void Dispose() { }

        /// <summary>
        /// Looks up one row by equality on the Id column. It returns null when the manager is
        /// disconnected or when building or running the query throws.
        /// </summary>
        public viewPOSCustomerProducts GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewPOSCustomerProducts));
                query.AddClause(viewPOSCustomerProductsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewPOSCustomerProducts>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<viewPOSCustomerProducts> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned on disconnect, for a DTO of another type or a null one, and after a caught
            // exception, so callers always receive a list.
            var entityList = new EntityList<viewPOSCustomerProducts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The type test is the only guard on searchParams; once it passes, the DTO is read
                // without a further null check.
                if (searchParams is EntityServices.DTO.viewPOSCustomerProductsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewPOSCustomerProducts));
                        var dto = searchParams as EntityServices.DTO.viewPOSCustomerProductsSearchDTO;

                        // CustomerCode filters only when it is above zero, so a code of 0 or a
                        // negative code leaves every customer in the result.
                        if (dto.CustomerCode > 0) query.AddClause(viewPOSCustomerProductsDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        if (!string.IsNullOrWhiteSpace(dto.TransactionStatus)) query.AddClause(viewPOSCustomerProductsDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, dto.TransactionStatus);
                        // The two date bounds are independent and inclusive. With only
                        // EndDate_begin set to a given day, rows ending on or after that day match
                        // with no upper limit. With both set, GE and LE together form a closed
                        // range on EndDate.
                        if (dto.EndDate_begin.HasValue) query.AddClause(viewPOSCustomerProductsDataRow.EndDateEntityColumn, EntityQueryOp.GE, dto.EndDate_begin);
                        if (dto.EndDate_end.HasValue) query.AddClause(viewPOSCustomerProductsDataRow.EndDateEntityColumn, EntityQueryOp.LE, dto.EndDate_end);

                        return PmUtilities.GetEntities<viewPOSCustomerProducts>(manager, query, strategy);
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
        /// Passes the caller's RdbQuery straight to PmUtilities.GetEntities without adding clauses.
        /// An empty list stands for both disconnection and failure.
        /// </summary>
        public EntityList<viewPOSCustomerProducts> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewPOSCustomerProducts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<viewPOSCustomerProducts>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Same as ToEntityList but for a PagedRdbQuery, which is handed to PmUtilities.GetPages
        /// with int.MaxValue as its last argument.
        /// </summary>
        public EntityList<viewPOSCustomerProducts> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewPOSCustomerProducts>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetPages<viewPOSCustomerProducts>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
    }
}
