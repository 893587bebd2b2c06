/*
 * Reads rows of a view that pairs categories with department names, using the same pattern as the
 * other view services: check the connection, run the query, and on failure log it and return an
 * empty result. GetById cannot look up a row and returns null, so lookups go through SearchBy,
 * which filters on description text, or through a plain or paged query the caller builds. Nothing
 * is rethrown, and the class keeps no state.
 */
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewCategoryConcatDeptNameService : IPersistenceService<viewCategoryConcatDeptName>
    {
        public void Dispose() { }
        public viewCategoryConcatDeptName GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }
        /// <summary>
        /// Any BaseSearchDTO, including a type derived from it, is accepted. Other types and null
        /// skip the query and return the empty list.
        /// </summary>
        public EntityList<viewCategoryConcatDeptName> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCategoryConcatDeptName> results = new EntityList<viewCategoryConcatDeptName>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is BaseSearchDTO)
                {
                    try
                    {
                        RdbQuery queryViewCategoryConcatDeptName = new RdbQuery(typeof(viewCategoryConcatDeptName));
                        BaseSearchDTO searchDTO = searchParams as BaseSearchDTO;

                        // DisplayName must equal the Description column exactly, because the
                        // clause uses EQ. A null, empty or whitespace-only name adds no clause, so
                        // the query runs with no filter.
                        if (!string.IsNullOrWhiteSpace(searchDTO.DisplayName)) queryViewCategoryConcatDeptName.AddClause(viewCategoryConcatDeptNameDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, searchDTO.DisplayName);
                        return PmUtilities.GetEntities<viewCategoryConcatDeptName>(manager, queryViewCategoryConcatDeptName, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        return results;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewCategoryConcatDeptName>();
            }
            return results;
        }
        /// <summary>
        /// Passes the caller's query straight to PmUtilities.GetEntities. A disconnected manager
        /// and a thrown exception both produce the same empty list, so callers cannot tell an error
        /// from a search with no matches.
        /// </summary>
        public EntityList<viewCategoryConcatDeptName> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewCategoryConcatDeptName> results = new EntityList<viewCategoryConcatDeptName>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                string notConnected = "Persistence Manager is not connected!";
                logger.LogInfo(notConnected, loggingLevel);
                return results;
            }
            try { return PmUtilities.GetEntities<viewCategoryConcatDeptName>(manager, query, strategy, 1); }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return results;
        }
        /// <summary>
        /// Paged counterpart of ToEntityList. It uses PmUtilities.GetPages and builds a new empty
        /// list on each failure path.
        /// </summary>
        public EntityList<viewCategoryConcatDeptName> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewCategoryConcatDeptName>();
            }
            try
            {
                return PmUtilities.GetPages<viewCategoryConcatDeptName>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewCategoryConcatDeptName>();
        }
    }
}
