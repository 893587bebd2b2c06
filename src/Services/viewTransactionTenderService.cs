/*
 * Serves read-only queries against the viewTransactionTender view through a PersistenceManager the
 * caller passes in on every call, so the class keeps no state of its own. Each method either
 * builds an RdbQuery on the view type from its arguments or runs one the caller built, then
 * fetches through the manager or through PmUtilities. SearchBy turns a
 * viewTransactionTenderSearchDTO into optional clauses on company, employee, group, workstation,
 * tender time and status. Exceptions inside the fetch steps are logged with a method tag and
 * turned into an empty list, or into null for GetById.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewTransactionTenderService : IPersistenceService<viewTransactionTender>
    {
        /// <summary>
        /// Nothing to release here: the class holds no fields, and the manager stays with the
        /// caller.
        /// </summary>
        public void Dispose() 
        {

        }

        /// <summary>
        /// Loads the view's rows of companyCode under the given strategy. An empty list comes back when the manager
        /// is disconnected or the fetch throws.
        /// </summary>
        public EntityList<viewTransactionTender> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager skips the query and falls through to the empty list at
                // the end with no log entry, while SearchBy does log the disconnect.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionTender));
                    query.AddClause(viewTransactionTenderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // This fetch goes straight through the manager, whereas SearchBy and
                    // ToEntityList go through PmUtilities.GetEntities.
                    EntityList<viewTransactionTender> viewTransactionTenderEntities = manager.GetEntities<viewTransactionTender>(query, strategy);
                    return viewTransactionTenderEntities;
                }
            }
            catch (Exception ex)
            {

                // After logging, the exception is swallowed, so the caller sees the same empty
                // list it would get for a company with no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            // Reached both when the manager is disconnected and after a caught exception.
            return new EntityList<viewTransactionTender>();
        }

        /// <summary>
        /// Search/Query/Grab a this entity list using the provided search parameters
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="strategy"></param>
        /// <returns></returns>
        public EntityList<viewTransactionTender> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit hands back an empty list instead of null.
            EntityList<viewTransactionTender> newEntityList = new EntityList<viewTransactionTender>();
            // The manager is read outside both try blocks, so a null manager throws to the caller
            // here instead of being logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newEntityList;
            }
            try
            {
                // Any other DTO type, or a null searchParams, fails this test and drops to the
                // empty-list return with nothing logged.
                if (searchParams is viewTransactionTenderSearchDTO)
                {
                    try
                    {
                        RdbQuery searchQuery = new RdbQuery(typeof(viewTransactionTender));

                        // convert the search params from idta class for this Entity list
                        viewTransactionTenderSearchDTO qParams = (viewTransactionTenderSearchDTO)searchParams;

                        #region build query and clauses per passed in parameters
                        // Each numeric filter applies only when its value is above zero, so zero
                        // or a negative value leaves that column open. For example, CompanyCode 12
                        // and EmployeeId 0 produce a single equality clause on company code.
                        if (qParams.CompanyCode > 0)
                            searchQuery.AddClause(viewTransactionTenderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, qParams.CompanyCode);

                        if (qParams.EmployeeId > 0)
                            searchQuery.AddClause(viewTransactionTenderDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, qParams.EmployeeId);

                        if (qParams.InvGroupId > 0)
                            searchQuery.AddClause(viewTransactionTenderDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, qParams.InvGroupId);

                        if (qParams.WorkstationId > 0)
                            searchQuery.AddClause(viewTransactionTenderDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, qParams.WorkstationId);

                        // StartDate and EndDate bound TenderTimeStamp with GE and LE, so rows
                        // stamped exactly on either bound are included, and either bound may be
                        // given alone.
                        if (qParams.StartDate != null)
                            searchQuery.AddClause(viewTransactionTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, qParams.StartDate);

                        if (qParams.EndDate != null)
                            searchQuery.AddClause(viewTransactionTenderDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, qParams.EndDate);

                        // The status filter matches with In against the whole list, and an empty
                        // list adds no clause. The list is dereferenced directly, so a null list
                        // throws and the inner catch turns that into the empty list.
                        if (qParams.TransactionStatusList.Count > 0)
                            searchQuery.AddClause(viewTransactionTenderDataRow.TransactionStatusEntityColumn, EntityQueryOp.In, qParams.TransactionStatusList);

                        #endregion

                        // Get the target entities for the specified query
                        EntityList<viewTransactionTender> viewTransactionTenderEntities = Utilities.PmUtilities.GetEntities<viewTransactionTender>(manager, searchQuery, strategy);

                        return viewTransactionTenderEntities;
                    }
                    catch (Exception ex)
                    {

                        // Covers query building and the fetch; after logging, control falls to the
                        // empty-list return below.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
                    }
                }
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
            }
            return newEntityList; // return empty space
        }

        /// <summary>
        /// Runs a query the caller built, without a connection check of its own; any exception from
        /// the fetch is logged and becomes an empty list.
        /// </summary>
        public EntityList<viewTransactionTender> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionTender> newEntityList = new EntityList<viewTransactionTender>();
            try
            {
                return Utilities.PmUtilities.GetEntities<viewTransactionTender>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }
            return newEntityList;
        }

        public viewTransactionTender GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Uses the PmUtilities connection check, unlike GetByCompanyCode and SearchBy,
                // which read manager.IsConnected directly.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewTransactionTender));
                    query.AddClause(viewTransactionTenderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewTransactionTender>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // This LogException call passes no method-name tag, unlike the calls in the list
                // methods.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Null comes back when the manager is disconnected or after a caught exception, so
            // callers must check for it.
            return null;
        }

        public EntityList<viewTransactionTender> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // When the check fails, this method writes its own info entry and returns an empty
            // list without touching the paged query.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTransactionTender>();
            }
            try
            {
                // Page size and position come from the PagedRdbQuery as given; this method only
                // forwards it.
                return PmUtilities.GetPages<viewTransactionTender>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTransactionTender>();
        }
    }
}
