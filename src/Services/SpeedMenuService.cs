/*
 * Loads SpeedMenu entities through an IdeaBlade PersistenceManager in four ways: by company code,
 * by id, by a SpeedMenuSearchDTO, or by a plain or paged query the caller builds. Each query
 * method first checks the manager with PmUtilities.IsConnected. If that check fails, it logs an
 * info message and returns an empty list or null. Filters are EQ clauses on SpeedMenuDataRow
 * columns and run through PmUtilities or manager.GetEntity. Caught failures are logged and turned
 * into an empty list. The class has no fields, so calls share no state and can come in any order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;
#nullable enable
namespace EntityServices.Services
{
    public class SpeedMenuService : IPersistenceService<SpeedMenu>, IDisposable
    {
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns every SpeedMenu whose company code equals companyCode, filtered in the query
        /// itself. A disconnected manager, a second negative connection reading or an exception
        /// each give a new empty list, so an empty result alone does not tell "no rows" from
        /// "failed".
        /// </summary>
        public EntityList<SpeedMenu> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            RdbQuery query = new RdbQuery(typeof(SpeedMenu));

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SpeedMenu>();
            }

            try
            {
                // If the manager reports not connected at this point, the query is skipped and
                // control reaches the empty-list return after the catch.
                if (manager.IsConnected)
                {
                    // add company code as filter
                    query.AddClause(SpeedMenuDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    // execute
                    return PmUtilities.GetEntities<SpeedMenu>(manager, query, strategy);
                }

            }
            catch (Exception ex)
            {
                // The log text carries the query's string form together with the exception message
                // and stack trace, so the filter that failed can be seen.
                logger.LogException(ex, "", "", "", loggingLevel, true, $"SpeedMenuService.GetByCompanyCode HeadOffice 2.5", $"query: {query.ToString()} ,\r\nException:{ex.Message} ,\r\nStack Trace:{ex.StackTrace}");
            }
            return new EntityList<SpeedMenu>();
        }

        /// <summary>
        /// Builds a query from a SpeedMenuSearchDTO. Any other searchParams type, including null,
        /// fails the type test and returns the empty retVal with no log entry.
        /// </summary>
        public EntityList<SpeedMenu> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SpeedMenu> retVal = new EntityList<SpeedMenu>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is SpeedMenuSearchDTO)
                {
                    try
                    {
                        SpeedMenuSearchDTO _search = searchParams as SpeedMenuSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(SpeedMenu));

                        // add company code from search dto as criteria
                        query.AddClause(SpeedMenuDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _search.CompanyCode);

                        // Company code is always applied, even when it is zero, while the other
                        // filters are optional. Example: CompanyCode 5, Id 0, DisplayName "  " and
                        // Inactive null give a single clause, CompanyCode = 5.
                        if (_search.Id > 0)
                        {
                            query.AddClause(SpeedMenuDataRow.IdEntityColumn, EntityQueryOp.EQ, _search.Id);
                        }

                        // DisplayName is compared with EQ, so this is an equality match on the
                        // whole value, not a pattern search.
                        if (!string.IsNullOrWhiteSpace(_search.DisplayName))
                        {
                            query.AddClause(SpeedMenuDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, _search.DisplayName);
                        }

                        // A null Inactive returns both active and inactive menus. True or false
                        // restricts the result to that state.
                        if (_search.Inactive != null)
                        {
                            query.AddClause(SpeedMenuDataRow.InactiveEntityColumn, EntityQueryOp.EQ, _search.Inactive);
                        }

                        // execute 
                        return PmUtilities.GetEntities<SpeedMenu>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }

        /// <summary>
        /// Runs the caller's query unchanged. retVal is replaced only on success, so an exception
        /// leaves the initial empty list as the result.
        /// </summary>
        public EntityList<SpeedMenu> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SpeedMenu> retVal = new EntityList<SpeedMenu>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetEntities<SpeedMenu>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }
        /// <summary>
        /// This method has no try block, so exceptions from building or running the query reach the
        /// caller. A disconnected manager gives null.
        /// </summary>
        public SpeedMenu? GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            RdbQuery query = new RdbQuery(typeof(SpeedMenu));
            query.AddClause(SpeedMenuDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
            return manager.GetEntity<SpeedMenu>(query, strategy);
        }
        /// <summary>
        /// Same shape as ToEntityList, but the PagedRdbQuery is run through PmUtilities.GetPages.
        /// </summary>
        public EntityList<SpeedMenu> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SpeedMenu> retVal = new EntityList<SpeedMenu>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetPages<SpeedMenu>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return retVal;
        }
    }
}
