/*
 * Reads rows of the viewTransactionFillStatus view through an IdeaBlade PersistenceManager by
 * building RdbQuery filters on company code, search DTO fields, or an end-date range with status
 * and inventory-group lists. The query methods other than ToEntityList check the manager's
 * connection first. On a failed check or any exception they return an empty EntityList rather than
 * throwing, and exceptions are logged through the supplied ILoggingService. The class holds no
 * state, so each call carries its own manager, logger, QueryStrategy and logging level, and
 * Dispose has nothing to release.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewTransactionFillStatusService : IPersistenceService<viewTransactionFillStatus>
    {
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the rows whose company code equals companyCode. When the manager is
        /// disconnected, control skips the query and reaches the empty-list return without logging
        /// anything.
        /// </summary>
        public EntityList<viewTransactionFillStatus> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewTransactionFillStatus));
                    query.AddClause(viewTransactionFillStatus.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<viewTransactionFillStatus>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFillStatus>();
        }

        public viewTransactionFillStatus GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Only a viewTransactionFillStatusSearchDTO is honoured. Any other searchParams type, or
        /// null, fails the type test and yields the empty list without a log entry.
        /// </summary>
        public EntityList<viewTransactionFillStatus> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityLst = new EntityList<viewTransactionFillStatus>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityLst;
            }

            try
            {
                if (searchParams is viewTransactionFillStatusSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewTransactionFillStatus));

                        var castFilters = (searchParams as viewTransactionFillStatusSearchDTO);
       
                        // A value of zero or less counts as unset, so no clause is added for it.
                        // For example, TransactionDetailId 0 with CompanyCode 12 filters on
                        // company code alone. If both fields are unset, the query has no clauses
                        // and returns every row of the view.
                        if (castFilters.TransactionDetailId > 0)
                        {
                            query.AddClause(viewTransactionFillStatus.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, castFilters.TransactionDetailId);
                        }
                
                        if (castFilters.CompanyCode > 0)
                        {
                            query.AddClause(viewTransactionFillStatus.CompanyCodeEntityColumn, EntityQueryOp.EQ, castFilters.CompanyCode);
                        }
        


                        return manager.GetEntities<viewTransactionFillStatus>(query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return entityLst;
        }

        /// <summary>
        /// Keeps rows whose EndDate lies between dateStart and dateEnd and whose TransactionStatus
        /// is in statusList. A null invGroupIds throws at Count(), which the catch logs before
        /// returning the empty list.
        /// </summary>
        public EntityList<viewTransactionFillStatus> GetByDateRangeFilterByInvGroupAndStatus(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, List<long> invGroupIds, List<string> statusList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewTransactionFillStatus));
                    query.AddClause(viewTransactionFillStatus.EndDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                    query.AddClause(viewTransactionFillStatus.TransactionStatusEntityColumn, EntityQueryOp.In, statusList);
                    // An empty group list means no group filter, so rows from all inventory groups
                    // are kept.
                    if (invGroupIds.Count() > 0) {
                        query.AddClause(viewTransactionFillStatus.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);
                    }
                    
                

                    return PmUtilities.GetEntities<viewTransactionFillStatus>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFillStatus>();
        }

        /// <summary>
        /// Runs a query built by the caller without any connection check. Because entityList starts
        /// out empty, a thrown exception still leaves the caller with an empty list rather than
        /// null.
        /// </summary>
        public EntityList<viewTransactionFillStatus> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionFillStatus> entityList = new EntityList<viewTransactionFillStatus>();
            try
            {
                entityList = PmUtilities.GetEntities<viewTransactionFillStatus>(manager, query, strategy, 1);
                return entityList;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return entityList;
        }

        public EntityList<viewTransactionFillStatus> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Both PmUtilities.IsConnected and this method receive the logger, so a disconnected
            // manager may be logged twice: once inside the helper and once by the LogInfo call
            // below.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTransactionFillStatus>();
            }
            try
            {
                // Paging is handled by PmUtilities.GetPages using the PagedRdbQuery supplied by
                // the caller.
                return PmUtilities.GetPages<viewTransactionFillStatus>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTransactionFillStatus>();
        }
    }
}
