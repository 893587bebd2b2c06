/*
 * Reads viewDepartmentProductCount entities through an IdeaBlade PersistenceManager for the
 * IPersistenceService contract. It offers a single-row lookup, a search driven by a DTO, and
 * execution of plain or paged queries that the caller builds. Every query method first checks the
 * connection through PmUtilities.IsConnected, and if that fails it logs at info level and returns
 * null or an empty list. Otherwise it runs its query inside a try block. Exceptions are logged
 * with the method name and swallowed, so callers see null or an empty list rather than an error.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Implements IPersistenceService for viewDepartmentProductCount. Dispose is empty because the
    /// class keeps no fields; manager, logger and strategy arrive with each call.
    /// </summary>
    public class viewDepartmentProductCountService 
        : IPersistenceService<viewDepartmentProductCount>
    {
        public void Dispose()
        {
            // Nothing to dispose
        }

        /// <summary>
        /// Despite the Id parameter name, the lookup matches the DepartmentCode column, so Id = 42
        /// returns the row whose DepartmentCode is 42. It returns null when no row matches, when
        /// the manager is disconnected, or when the query throws.
        /// </summary>
        public viewDepartmentProductCount GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewDepartmentProductCount));
                // Use DepartmentCode as the primary key for GetById
                query.AddClause(viewDepartmentProductCountDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, Id);
                // GetEntity runs the query under the caller's QueryStrategy.
                return (manager.GetEntity<viewDepartmentProductCount>(query, strategy) as viewDepartmentProductCount);
            }
            catch (Exception e)
            {
                // Failures are logged with the method name taken from reflection and then
                // swallowed, leaving the null return below as the only signal to the caller.
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return null;
        }

        /// <summary>
        /// Builds a query from a viewDepartmentProductCountSearchDTO. A null searchParams, or one
        /// of any other type, skips the query and yields an empty list, as does a lost connection.
        /// </summary>
        public EntityList<viewDepartmentProductCount> SearchBy(PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Starting with an empty list means that every early exit and every caught exception
            // still returns a non-null result.
            var results = new EntityList<viewDepartmentProductCount>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            var query = new RdbQuery(typeof(viewDepartmentProductCount));

            if (searchParams is DTO.viewDepartmentProductCountSearchDTO)
            {
                try
                {
                    var dto = searchParams as DTO.viewDepartmentProductCountSearchDTO;

                    // Add filter for DepartmentCode
                    if (dto.DepartmentCode > 0)
                    {
                        // Codes of zero or below are treated as unset, so DepartmentCode = 0 adds
                        // no department filter.
                        query.AddClause(viewDepartmentProductCountDataRow.DepartmentCodeEntityColumn,
                            EntityQueryOp.EQ, dto.DepartmentCode);
                    }

                    // Filter out inactive departments if requested
                    if (dto.ExcludeInactive == true)
                    {
                        // Inactive rows are filtered out only when ExcludeInactive is true; false
                        // leaves both active and inactive departments in the results.
                        query.AddClause(viewDepartmentProductCountDataRow.InactiveEntityColumn,
                            EntityQueryOp.EQ, false);
                    }

                    results = PmUtilities.GetEntities<viewDepartmentProductCount>(manager, query, strategy);
                }
                catch (Exception e)
                {
                    // A failed search leaves results as the empty list created above.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty,
                        loggingLevel, false, string.Empty, string.Empty, string.Empty,
                        string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }

            return results;
        }

        /// <summary>
        /// Runs a query built by the caller without adding any clauses, so the filtering comes
        /// entirely from the query passed in.
        /// </summary>
        public EntityList<viewDepartmentProductCount> ToEntityList(PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewDepartmentProductCount>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                results = PmUtilities.GetEntities<viewDepartmentProductCount>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return results;
        }

        /// <summary>
        /// Uses the same connection check and error handling as ToEntityList, but takes a
        /// PagedRdbQuery. It returns whatever GetPages yields for that query, or an empty list on
        /// failure.
        /// </summary>
        public EntityList<viewDepartmentProductCount> ToEntityListPaged(PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewDepartmentProductCount>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Use the GetPages utility to handle the PagedRdbQuery paging logic       
                results = PmUtilities.GetPages<viewDepartmentProductCount>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return results;
        }

    }
}
