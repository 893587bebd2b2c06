/*
 * Reads the viewWorkstationName view through a PersistenceManager the caller passes in, with no
 * state kept between calls. GetByCompanyCode and SearchBy build RdbQuery clauses from their
 * arguments and fetch through PmUtilities.GetEntities. GetById looks a row up by workstation id
 * directly through the manager. ToEntityList and ToEntityListPaged forward queries the caller
 * built. Exceptions in the fetch steps are logged with a method tag and replaced by an empty list
 * or null.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class viewWorkstationNameService : IPersistenceService<viewWorkstationName>
    {
        /// <summary>
        /// Nothing to release: the class holds no fields, and the manager belongs to the caller.
        /// </summary>
        public void Dispose() 
        {

        }

        /// <summary>
        /// Loads the rows for the given company code under the given strategy. An empty list comes back when the manager
        /// is disconnected or the fetch throws.
        /// </summary>
        public EntityList<viewWorkstationName> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager builds no query and falls to the empty list at the end
                // without logging.
                if (manager.IsConnected)
                {
                    RdbQuery searchQuery = new RdbQuery(typeof(viewWorkstationName));
                    searchQuery.AddClause(viewWorkstationNameDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    EntityList<viewWorkstationName> viewWorkstationNameEntities = Utilities.PmUtilities.GetEntities<viewWorkstationName>(manager, searchQuery, strategy);
                    return viewWorkstationNameEntities;
                }
            }
            catch (Exception ex)
            {

                // The exception is swallowed after logging, so callers see an empty list, just as
                // they would for a company with no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            return new EntityList<viewWorkstationName>();
        }
        
        /// <summary>
        /// Search/Query/Grab a this entity list using the provided search parameters
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="strategy"></param>
        /// <returns></returns>
        public EntityList<viewWorkstationName> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before any check so each early exit returns this empty list rather than
            // null.
            EntityList<viewWorkstationName> newEntityList = new EntityList<viewWorkstationName>();
            // This read happens outside the try blocks, so a null manager throws to the caller
            // instead of being logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newEntityList;
            }
            try
            {
                // Another DTO type, or null, skips the query and ends at the empty-list return
                // with nothing logged.
                if (searchParams is viewWorkstationNameSearchDTO)
                {
                    try
                    {
                        int clauseCount = 0;

                        // convert the search params from idta class for this Entity list
                        viewWorkstationNameSearchDTO specificSearchParams = (viewWorkstationNameSearchDTO)searchParams;
                        RdbQuery searchQuery = new RdbQuery(typeof(viewWorkstationName));

                        #region build query and clauses per passed in parameters
                        // Each scalar filter applies only when above zero. For example,
                        // CompanyCode 3 with InvGroupId 0 and WorkstationId 0 yields just the
                        // company clause.
                        if (specificSearchParams.CompanyCode > 0)
                        {
                            searchQuery.AddClause(viewWorkstationNameDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, specificSearchParams.CompanyCode);
                            clauseCount++;
                        }

                        if (specificSearchParams.InvGroupId > 0)
                        {
                            searchQuery.AddClause(viewWorkstationNameDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, specificSearchParams.InvGroupId);
                            clauseCount++;
                        }

                        if (specificSearchParams.WorkstationId > 0)
                        {
                            searchQuery.AddClause(viewWorkstationNameDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, specificSearchParams.WorkstationId);
                            clauseCount++;
                        }

                        // A positive Id adds another equality clause on the WorkstationId column,
                        // matching GetById, which also treats an Id as a workstation id. With
                        // WorkstationId 7 and Id 9 both set, the query carries two equality
                        // clauses on that one column.
                        if (specificSearchParams.Id > 0)
                        {
                            searchQuery.AddClause(viewWorkstationNameDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, specificSearchParams.Id);
                            clauseCount++;
                        }

                        // The null-conditional makes a null InvGroupIds compare as null, which is
                        // not greater than zero, so no clause is added. A non-empty list adds an
                        // In clause on the same column as InvGroupId, and both can be present at
                        // once.
                        if (specificSearchParams.InvGroupIds?.Count > 0)
                        {
                            searchQuery.AddClause(viewWorkstationNameDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, specificSearchParams.InvGroupIds);
                        }
                        #endregion

                        // Get the target entities for the specified query
                        EntityList<viewWorkstationName> viewWorkstationNameEntities = Utilities.PmUtilities.GetEntities<viewWorkstationName>(manager, searchQuery, strategy);

                        return viewWorkstationNameEntities;
                    }
                    catch (Exception ex)
                    {

                        // Covers clause building and the fetch; after logging, control falls to
                        // the empty-list return.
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
        /// Runs a query the caller built, with no connection check; a thrown exception is logged
        /// and the empty list is returned.
        /// </summary>
        public EntityList<viewWorkstationName> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkstationName> newEntityList = new EntityList<viewWorkstationName>();
            try
            {
                return Utilities.PmUtilities.GetEntities<viewWorkstationName>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }
            return newEntityList;
        }

        public viewWorkstationName GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Disconnected managers get null back with no log entry.
                if (manager.IsConnected)
                {
                    RdbQuery searchQuery = new RdbQuery(typeof(viewWorkstationName));
                    // The lookup key is the WorkstationId column, not a separate Id column.
                    searchQuery.AddClause(viewWorkstationNameDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);

                    // Fetches through the manager directly rather than through PmUtilities.
                    return manager.GetEntity<viewWorkstationName>(searchQuery, strategy);
                }
            }
            catch(Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById");
            }
            // Reached when disconnected or after a caught exception, so callers must handle null.
            return null;
        }

        public EntityList<viewWorkstationName> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // If the PmUtilities check fails, this method writes its own info entry and returns an
            // empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewWorkstationName>();
            }
            try
            {
                // Paging is left to PmUtilities.GetPages with the PagedRdbQuery as passed.
                return PmUtilities.GetPages<viewWorkstationName>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // This LogException call carries no method-name tag, unlike the other catches in
                // the class.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWorkstationName>();
        }
    }
}
