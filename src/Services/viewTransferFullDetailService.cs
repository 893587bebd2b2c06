/*
 * Gives read access to the viewTransferFullDetail view through a PersistenceManager supplied on
 * each call, keeping nothing between calls. GetByCompanyCode, SearchBy and ToEntityList all end in
 * PmUtilities.GetEntities, and ToEntityListPaged goes through PmUtilities.GetPages after a
 * connection check. SearchBy turns a viewTransferFullDetailSearchDTO into a company clause and a
 * transfer-date range. Exceptions in the fetch steps are logged and replaced by an empty list, and
 * GetById returns null for any input.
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
    public class viewTransferFullDetailService : IPersistenceService<viewTransferFullDetail>
    {
        /// <summary>
        /// Empty because the class owns no resources; the manager belongs to the caller.
        /// </summary>
        public void Dispose() 
        {

        }

        /// <summary>
        /// Loads the view rows for the given company code under the given strategy. A disconnected manager or a thrown
        /// exception gives an empty list.
        /// </summary>
        public EntityList<viewTransferFullDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When disconnected, no query is built and the method falls to the empty list at
                // the end without logging.
                if (manager.IsConnected)
                {
                    RdbQuery companyQuery = new RdbQuery(typeof(viewTransferFullDetail));
                    companyQuery.AddClause(viewTransferFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    EntityList<viewTransferFullDetail> viewTransferFullDetailEntities = Utilities.PmUtilities.GetEntities<viewTransferFullDetail>(manager, companyQuery, strategy);
                    return viewTransferFullDetailEntities;
                }
            }
            catch (Exception ex)
            {

                // The caller gets the same empty list here as for a company with no matching rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            return new EntityList<viewTransferFullDetail>();
        }

        /// <summary>
        /// Search/Query/Grab a this entity list using the provided search parameters
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="strategy"></param>
        /// <returns></returns>
        public EntityList<viewTransferFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Shared by every failure path so that callers always receive a list rather than null.
            EntityList<viewTransferFullDetail> newEntityList = new EntityList<viewTransferFullDetail>();
            // Read outside the try blocks, so a null manager throws to the caller instead of being
            // logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newEntityList;
            }
            try
            {
                // Any other DTO type, or null, skips the query and returns the empty list with no
                // log entry.
                if (searchParams is viewTransferFullDetailSearchDTO)
                {
                    try
                    {
                        RdbQuery searchQuery = new RdbQuery(typeof(viewTransferFullDetail));

                        // convert the search params from idta class for this Entity list
                        viewTransferFullDetailSearchDTO qParams = (viewTransferFullDetailSearchDTO)searchParams;

                        #region build query and clauses per passed in parameters
                        // A company code of zero or below adds no clause, so the search then spans
                        // all companies.
                        if (qParams.CompanyCode > 0)
                            searchQuery.AddClause(viewTransferFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, qParams.CompanyCode);

                        // RequestDate_Start and RequestDate_End both bound TransferDateTime,
                        // inclusive at each end; giving only one leaves the other side open.
                        if (qParams.RequestDate_Start != null)
                            searchQuery.AddClause(viewTransferFullDetailDataRow.TransferDateTimeEntityColumn, EntityQueryOp.GE, qParams.RequestDate_Start);

                        if (qParams.RequestDate_End != null)
                            searchQuery.AddClause(viewTransferFullDetailDataRow.TransferDateTimeEntityColumn, EntityQueryOp.LE, qParams.RequestDate_End);

                        #endregion

                        // Get the target entities for the specified query
                        EntityList<viewTransferFullDetail> viewTransferFullDetailEntities = Utilities.PmUtilities.GetEntities<viewTransferFullDetail>(manager, searchQuery, strategy);

                        return viewTransferFullDetailEntities;
                    }
                    catch (Exception ex)
                    {

                        // Covers both clause building and the fetch; after logging, the method
                        // returns the empty list.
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
        /// Runs a caller-built query with no connection check; a thrown exception is logged and
        /// becomes an empty list.
        /// </summary>
        public EntityList<viewTransferFullDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferFullDetail> newEntityList = new EntityList<viewTransferFullDetail>();
            try
            {
                return Utilities.PmUtilities.GetEntities<viewTransferFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }
            return newEntityList;
        }

        /// <summary>
        /// Ignores every argument and never touches the manager, so these rows are reachable only
        /// through the list methods.
        /// </summary>
        public viewTransferFullDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewTransferFullDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // On a failed check, this method writes its own info entry and returns an empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTransferFullDetail>();
            }
            try
            {
                // Paging is handled entirely by PmUtilities.GetPages using the PagedRdbQuery as
                // passed.
                return PmUtilities.GetPages<viewTransferFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // This overload of LogException is called without the method-name tag the other
                // catches pass.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTransferFullDetail>();
        }
    }
}
