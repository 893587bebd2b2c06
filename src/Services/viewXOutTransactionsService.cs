/*
 * Reads rows of the viewXOutTransaction view through an IdeaBlade PersistenceManager, following
 * the same pattern as the tender view service but filtering dates on the EndDate column. Each
 * method builds a new RdbQuery from its arguments or a search DTO and runs it through PmUtilities,
 * except GetByCompanyCode, which calls manager.GetEntities directly. Nothing is stored between
 * calls. Exceptions are logged through the caller's ILoggingService and replaced by an empty
 * EntityList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// GetById always returns null. The other query methods return an empty list instead of
    /// throwing.
    /// </summary>
    public class viewXOutTransactionsService : IPersistenceService<viewXOutTransaction>, IDisposable
    {
        #region IDisposable Implementation

        /// <summary>
        /// The service holds no resources, so disposing it does nothing.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        #region CRUD Operations

        public viewXOutTransaction GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        #endregion

        #region IFilterService - Wrapper Methodss

        /// <summary>
        /// Adds a CompanyCode equality clause and returns what manager.GetEntities yields for the strategy.
        /// A disconnected manager or an exception gives an empty list.
        /// </summary>
        public EntityList<viewXOutTransaction> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewXOutTransaction));
                    query.AddClause(viewXOutTransactionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // This is the only query in the class that runs through manager.GetEntities
                    // rather than PmUtilities.GetEntities.
                    return manager.GetEntities<viewXOutTransaction>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return new EntityList<viewXOutTransaction>();
        }

        public EntityList<viewXOutTransaction> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewXOutTransaction> viewXOutTransactions = new EntityList<viewXOutTransaction>();

            // manager is read before the try block, so a null manager throws to the caller. A
            // disconnected manager is logged at info level and gives the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewXOutTransactions;
            }

            try
            {
                // A searchParams of any other type, or null, skips the query and returns the empty
                // list without logging.
                if (searchParams is viewXOutTransactionSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewXOutTransaction));
                        viewXOutTransactionSearchDTO viewXOutTransactionSearchDTO = searchParams as viewXOutTransactionSearchDTO;

                        // This clause is added before any DTO field is read, so every search
                        // compares TotalDiscounts with null using NE, even when the DTO sets no
                        // other field.
                        query.AddClause(viewXOutTransactionDataRow.TotalDiscountsEntityColumn, EntityQueryOp.NE, null);

                        // A CompanyCode of zero or less adds no company clause. A value of 7 adds
                        // CompanyCode = 7.
                        if (viewXOutTransactionSearchDTO.CompanyCode > 0)
                        {
                            query.AddClause(viewXOutTransactionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, viewXOutTransactionSearchDTO.CompanyCode);
                        }

                        // Both DTO dates bound the same EndDate column, inclusively: StartDate
                        // through GE and EndDate through LE.
                        if (viewXOutTransactionSearchDTO.StartDate != null)
                        {
                            query.AddClause(viewXOutTransactionDataRow.EndDateEntityColumn, EntityQueryOp.GE, viewXOutTransactionSearchDTO.StartDate);
                        }

                        if (viewXOutTransactionSearchDTO.EndDate != null)
                        {
                            query.AddClause(viewXOutTransactionDataRow.EndDateEntityColumn, EntityQueryOp.LE, viewXOutTransactionSearchDTO.EndDate);
                        }

                        // When both InvGroupId and InvGroupIds are set, both clauses apply to
                        // InvGroupIdEntityColumn. For example, 3 with {3, 4} matches only group 3.
                        if (viewXOutTransactionSearchDTO.InvGroupId > 0)
                        {
                            query.AddClause(viewXOutTransactionDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, viewXOutTransactionSearchDTO.InvGroupId);
                        }

                        // A null InvGroupIds compares as false through the null-conditional Count,
                        // so null and empty lists both skip the clause.
                        if (viewXOutTransactionSearchDTO.InvGroupIds?.Count > 0)
                        {
                            query.AddClause(viewXOutTransactionDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, viewXOutTransactionSearchDTO.InvGroupIds);
                        }

                        // Unlike the tender search, this search has no clause that excludes a
                        // single status.
                        if (viewXOutTransactionSearchDTO.StatusList != null && viewXOutTransactionSearchDTO.StatusList.Count > 0)
                        {
                            query.AddClause(viewXOutTransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, viewXOutTransactionSearchDTO.StatusList);
                        }

                        return PmUtilities.GetEntities<viewXOutTransaction>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Errors raised while building or running the query are logged here, and
                        // the method then returns the empty list.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return viewXOutTransactions;
        }

        /// <summary>
        /// Returns rows whose EndDate lies in the inclusive string range dateStart to dateEnd and
        /// whose TransactionStatus is in statusList, optionally limited to the given workstations.
        /// There is no WorkOrderDepositId clause here.
        /// </summary>
        public EntityList<viewXOutTransaction> GetByDateRangeFilterByWorkstationAndStatus(PersistenceManager manager, string dateStart, string dateEnd, List<long> workstationsIds, List<string> statusList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewXOutTransaction));

                    query.AddClause(viewXOutTransactionDataRow.EndDateEntityColumn, EntityQueryOp.GE, dateStart);
                    query.AddClause(viewXOutTransactionDataRow.EndDateEntityColumn, EntityQueryOp.LE, dateEnd);
                    query.AddClause(viewXOutTransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, statusList);

                    // An empty workstationsIds includes every workstation. A null list makes
                    // Count() throw, and that exception is caught and logged, giving the empty
                    // list.
                    if (workstationsIds.Count() > 0)
                    {
                        query.AddClause(viewXOutTransactionDataRow.WorkstationIdEntityColumn, EntityQueryOp.In, workstationsIds);
                    }

                    return PmUtilities.GetEntities<viewXOutTransaction>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return new EntityList<viewXOutTransaction>();
        }
        #endregion

        #region Methods: ToEntityList
        /// <summary>
        /// Runs the caller's query with no connection check. An exception is logged and the
        /// pre-built empty list is returned.
        /// </summary>
        public EntityList<viewXOutTransaction> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewXOutTransaction> viewXOutTransactions = new EntityList<viewXOutTransaction>();

            try
            {
                return PmUtilities.GetEntities<viewXOutTransaction>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return viewXOutTransactions;
        }
        /// <summary>
        /// Runs the paged query without checking the connection first. Unlike the tender service,
        /// it passes int.MaxValue as GetPages' last argument.
        /// </summary>
        public EntityList<viewXOutTransaction> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // This list is returned only when GetPages throws.
            EntityList<viewXOutTransaction> viewXOutTransactions = new EntityList<viewXOutTransaction>();

            try
            {
                return PmUtilities.GetPages<viewXOutTransaction>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return viewXOutTransactions;
        }
        #endregion
    }
}
