/*
 * Reads viewCustomerSalesHistoryTotal rows through a PersistenceManager: by customer code, by a
 * search DTO, or by a query the caller supplies. Every query method first checks
 * PmUtilities.IsConnected and, if that fails, logs a message and returns null or an empty list
 * without querying. Exceptions thrown while querying are logged and turned into that same null or
 * empty result instead of being rethrown. The class has no fields, so calls share no state and can
 * be made in any order.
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
    public class viewCustomerSalesHistoryTotalService : IPersistenceService<viewCustomerSalesHistoryTotal>
    {
        #region Creation
        #region Destructor

        /// <summary>
        /// No fields are declared, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
            // Destruct
        }

        #endregion Destructor
        #endregion Creation
        #region Core Persistence

        /// <summary>
        /// Returns the row whose customer code equals Id, or null when the manager is disconnected
        /// or the query throws.
        /// </summary>
        public viewCustomerSalesHistoryTotal? GetById(
            PersistenceManager manager,
            Int64 Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCustomerSalesHistoryTotal));
                // Id is compared with the customer code column, so callers pass a customer code as
                // Id.
                query.AddClause(viewCustomerSalesHistoryTotalDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, Id);
                var result = manager.GetEntity<viewCustomerSalesHistoryTotal>(query, strategy);
                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds a query only when searchParams is a viewCustomerSalesHistoryTotalsSearchDTO. A
        /// null or differently typed argument returns the empty list untouched.
        /// </summary>
        public EntityList<viewCustomerSalesHistoryTotal> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewCustomerSalesHistoryTotal> result = new EntityList<viewCustomerSalesHistoryTotal>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewCustomerSalesHistoryTotalsSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewCustomerSalesHistoryTotal));
                        viewCustomerSalesHistoryTotalsSearchDTO dto = searchParams as viewCustomerSalesHistoryTotalsSearchDTO;
                        // A code of 17 adds a customer code EQ 17 clause. A code of 0 or -1 skips
                        // the clause, so the query runs with no filter at all.
                        if (dto.CustomerCode > 0)
                        {
                            query.AddClause(viewCustomerSalesHistoryTotalDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);
                        }
                        return PmUtilities.GetEntities<viewCustomerSalesHistoryTotal>(manager, query, strategy); ;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged, and control falls to the empty result at the
                        // end.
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

        #endregion Core Persistence

        #region ViewModel Support Methods

        /// <summary>
        /// Executes the caller's prepared query as is, returning an empty list on disconnect or
        /// failure.
        /// </summary>
        public EntityList<viewCustomerSalesHistoryTotal> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewCustomerSalesHistoryTotal>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<viewCustomerSalesHistoryTotal>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Hands the paged query to GetPages with int.MaxValue as the page count argument. No
        /// overload here lets the caller pass a lower count.
        /// </summary>
        public EntityList<viewCustomerSalesHistoryTotal> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewCustomerSalesHistoryTotal>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetPages<viewCustomerSalesHistoryTotal>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        #endregion ViewModel Support Methods
    }
}
