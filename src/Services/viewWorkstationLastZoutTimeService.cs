/*
 * Reads the viewWorkstationLastZoutTime view through a PersistenceManager the caller supplies on
 * every call. GetByCompanyCode and SearchBy add no clauses and fetch every entity of the view type
 * under the given strategy. GetById looks up a single row by workstation id. ToEntityList and
 * ToEntityListPaged run queries the caller built through PmUtilities. Exceptions in the fetch
 * steps are logged with a method tag and become an empty list or null.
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
    public class viewWorkstationLastZoutTimeService : IPersistenceService<viewWorkstationLastZoutTime>
    {
        /// <summary>
        /// No fields are held, so there is nothing to release.
        /// </summary>
        public void Dispose() 
        {

        }

        /// <summary>
        /// The companyCode argument takes no part in the fetch: all entities of the view type come
        /// back under the strategy.
        /// </summary>
        public EntityList<viewWorkstationLastZoutTime> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    // Uses the manager's type-only GetEntities overload, so no RdbQuery is built.
                    EntityList<viewWorkstationLastZoutTime> viewWorkstationLastZoutTimeEntities = manager.GetEntities<viewWorkstationLastZoutTime>(strategy);
                    return viewWorkstationLastZoutTimeEntities;
                }
            }
            catch (Exception ex)
            {

                // After logging, the method returns the empty list, which looks the same as a view
                // with no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            return new EntityList<viewWorkstationLastZoutTime>();
        }

        /// <summary>
        /// The Id argument is matched against the WorkstationId column, so callers pass a
        /// workstation id here.
        /// </summary>
        public viewWorkstationLastZoutTime GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager returns null without any log entry.
                if(manager.IsConnected)
                {
                    RdbQuery searchQuery = new RdbQuery(typeof(viewWorkstationLastZoutTime));
                    searchQuery.AddClause(viewWorkstationLastZoutTimeDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);
                    
                    // Fetches a single entity straight through the manager, not through
                    // PmUtilities.
                    return manager.GetEntity<viewWorkstationLastZoutTime>(searchQuery, strategy);
                }

                return null;
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById");

                // Null is returned both after an exception and when disconnected, so callers
                // cannot tell the two apart.
                return null;
            }
        }

        /// <summary>
        /// Search/Query/Grab a this entity list using the provided search parameters
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="strategy"></param>
        /// <returns></returns>
        public EntityList<viewWorkstationLastZoutTime> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkstationLastZoutTime> newEntityList = new EntityList<viewWorkstationLastZoutTime>();
            // The manager is read outside the try, so a null manager throws to the caller here.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newEntityList;
            }
            try
            {

                // Only the DTO type is checked; none of its values are read, so any
                // viewWorkstationLastZoutTimeSearchDTO gives the same full fetch, and any other
                // type gives an empty list.
                if (searchParams is viewWorkstationLastZoutTimeSearchDTO)
                {
                    try
                    {
                        return manager.GetEntities<viewWorkstationLastZoutTime>(strategy);
                    }
                    catch (Exception ex)
                    {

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

        public EntityList<viewWorkstationLastZoutTime> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkstationLastZoutTime> newEntityList = new EntityList<viewWorkstationLastZoutTime>();
            try
            {
                // No connection check is made here; any exception from the fetch is logged and the
                // empty list is returned.
                return Utilities.PmUtilities.GetEntities<viewWorkstationLastZoutTime>(manager, query, strategy);
            }
            catch (Exception ex)
            {

                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }
            return newEntityList;
        }

        public EntityList<viewWorkstationLastZoutTime> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // On a failed check, this method logs its own info entry and returns an empty list
            // before the paged fetch.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewWorkstationLastZoutTime>();
            }
            try
            {
                // PmUtilities.GetPages handles paging with the PagedRdbQuery as given.
                return PmUtilities.GetPages<viewWorkstationLastZoutTime>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWorkstationLastZoutTime>();
        }
    }
}
