/*
 * Reads rows of the viewXOutTender view through an IdeaBlade PersistenceManager. Each query method
 * starts from a new RdbQuery typed to viewXOutTender, adds clauses on view columns taken from its
 * arguments or from a search DTO, and hands the query to PmUtilities with the caller's
 * QueryStrategy. No state is kept between calls: the manager, logger and logging level are
 * supplied on every call. Failures are logged through the given ILoggingService with empty context
 * strings, and the caller gets an empty EntityList.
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
    /// Read-only service over viewXOutTender rows. GetById always gives null (the view has no key).
    /// Every other method logs failures and returns an empty list instead of throwing.
    /// </summary>
    public class viewXOutTenderService : IPersistenceService<viewXOutTender>, IDisposable
    {
        #region IDisposable Implementation

        /// <summary>
        /// The service holds no resources, so disposing it does nothing; the method exists only to
        /// satisfy IDisposable.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        #region CRUD Operations

        public viewXOutTender GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        #endregion

        #region IFilterService - Wrapper Methodss

        /// <summary>
        /// Runs a query filtered on CompanyCode equal to companyCode with the given strategy. A
        /// disconnected manager or any exception gives an empty list.
        /// </summary>
        public EntityList<viewXOutTender> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected, this falls through to the empty list without
                // logging anything, whereas SearchBy logs an info message in that case.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewXOutTender));
                    // No range check is made on companyCode. For example, 42 selects rows where
                    // CompanyCode = 42, and 0 selects rows where CompanyCode = 0.
                    query.AddClause(viewXOutTenderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewXOutTender>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller cannot tell a failed query from one
                // that matched no rows.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }

            return new EntityList<viewXOutTender>();
        }

        /// <summary>
        /// Builds a query from a viewXOutTenderSearchDTO, adding one clause for each populated
        /// field, and returns the matching rows. Any other IDataTransmissionObject type, or null,
        /// fails the type test and returns the empty list without a log entry.
        /// </summary>
        public EntityList<viewXOutTender> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewXOutTender> viewXOutTenders = new EntityList<viewXOutTender>();

            // manager is dereferenced before the try block, so it must not be null. A disconnected
            // manager is logged at info level and gives the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewXOutTenders;
            }

            try
            {
                if (searchParams is viewXOutTenderSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewXOutTender));

                        viewXOutTenderSearchDTO viewXOutTenderSearchDTO = searchParams as viewXOutTenderSearchDTO;

                        // A CompanyCode of zero or less adds no company clause, so every company
                        // is searched. A value of 12 adds CompanyCode = 12.
                        if(viewXOutTenderSearchDTO.CompanyCode > 0)
                        {
                            query.AddClause(viewXOutTenderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, viewXOutTenderSearchDTO.CompanyCode);
                        }

                        // StartDate and EndDate bound TenderTimeStamp inclusively through GE and
                        // LE. Supplying only one of them leaves the range open on the other side.
                        if (viewXOutTenderSearchDTO.StartDate != null)
                        {
                            query.AddClause(viewXOutTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, viewXOutTenderSearchDTO.StartDate);
                        }

                        if (viewXOutTenderSearchDTO.EndDate != null)
                        {
                            query.AddClause(viewXOutTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, viewXOutTenderSearchDTO.EndDate);
                        }

                        // InvGroupId and InvGroupIds are tested separately, and when both are set
                        // both clauses apply to the same column. For example, InvGroupId 5 with
                        // InvGroupIds {5, 7} matches only group 5, and InvGroupId 5 with
                        // InvGroupIds {7} matches nothing.
                        if (viewXOutTenderSearchDTO.InvGroupId > 0)
                        {
                            query.AddClause(viewXOutTenderDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, viewXOutTenderSearchDTO.InvGroupId);
                        }

                        // With the null-conditional Count, a null list compares as false, so both
                        // a null and an empty InvGroupIds skip the In clause.
                        if (viewXOutTenderSearchDTO.InvGroupIds?.Count > 0)
                        {
                            query.AddClause(viewXOutTenderDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, viewXOutTenderSearchDTO.InvGroupIds);
                        }

                        if (viewXOutTenderSearchDTO.StatusList != null && viewXOutTenderSearchDTO.StatusList.Count > 0)
                        {
                            query.AddClause(viewXOutTenderDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, viewXOutTenderSearchDTO.StatusList);
                        }

                        // Status_Not excludes a single TransactionStatus value and can be combined
                        // with StatusList. It is skipped when null, empty or whitespace.
                        if (!string.IsNullOrWhiteSpace(viewXOutTenderSearchDTO.Status_Not))
                        {
                            query.AddClause(viewXOutTenderDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, viewXOutTenderSearchDTO.Status_Not);
                        }

                        return PmUtilities.GetEntities<viewXOutTender>(manager, query, strategy, 1);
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
            return viewXOutTenders;
        }

        /// <summary>
        /// Returns rows whose TenderTimeStamp lies in the inclusive range dateStart to dateEnd,
        /// whose TransactionStatus is in statusList and whose WorkOrderDepositId is null,
        /// optionally limited to the given workstations.
        /// </summary>
        public EntityList<viewXOutTender> GetByDateRangeFilterByWorkstationAndStatus(PersistenceManager manager, string dateStart, string dateEnd, List<long> workstationsIds, List<string> statusList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewXOutTender));

                    // dateStart and dateEnd are passed to the query as strings, without parsing or
                    // validation.
                    query.AddClause(viewXOutTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, dateStart);
                    query.AddClause(viewXOutTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, dateEnd);
                    // statusList is always applied here, whereas SearchBy skips a null or empty
                    // status list.
                    query.AddClause(viewXOutTenderDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, statusList);
                    query.AddClause(viewXOutTenderDataRow.WorkOrderDepositIdEntityColumn, EntityQueryOp.IsNull);

                    // An empty workstationsIds adds no workstation clause, so every workstation is
                    // included. A null list makes Count() throw ArgumentNullException, which is
                    // caught below and gives the empty list.
                    if (workstationsIds.Count() > 0)
                    {
                        query.AddClause(viewXOutTenderDataRow.WorkstationIdEntityColumn, EntityQueryOp.In, workstationsIds);
                    }

                    return PmUtilities.GetEntities<viewXOutTender>(manager, query, strategy, 1);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return new EntityList<viewXOutTender>();
        }

        #endregion

        #region Methods: ToEntityList
        /// <summary>
        /// Runs a query built by the caller, with no connection check of its own. Any exception is
        /// logged and an empty list is returned.
        /// </summary>
        public EntityList<viewXOutTender> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewXOutTender> viewXOutTenders = new EntityList<viewXOutTender>();

            try
            {
                return PmUtilities.GetEntities<viewXOutTender>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return viewXOutTenders;
        }
        /// <summary>
        /// The connection is checked through PmUtilities.IsConnected, which also receives the
        /// logger and level. This method then logs its own info message before returning an empty
        /// list.
        /// </summary>
        public EntityList<viewXOutTender> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewXOutTender>();
            }
            try
            {
                // GetPages is called here without the extra int argument that the transactions
                // service passes.
                return PmUtilities.GetPages<viewXOutTender>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // This LogException call omits the trailing false argument that the other handlers
                // in this class pass.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewXOutTender>();
        }
        #endregion
    }
}
