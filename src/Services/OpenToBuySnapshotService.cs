/*
 * Loads OpenToBuySnapshot entities for the IPersistenceService contract by building RdbQuery
 * objects and running them through PmUtilities or the PersistenceManager. The class keeps no
 * state, and each call supplies the manager, logger, strategy and logging level. SearchBy turns an
 * OpenToBuySnapshotSearchDTO into an equality clause on company code and IN clauses on month and
 * year. ToEntityList and ToEntityListPaged run queries the caller has built. Errors are logged and
 * become an empty list or null instead of being rethrown.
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


namespace EntityServices.Services
{
    /// <summary>
    /// Stateless, so Dispose releases nothing and instances can be shared freely.
    /// </summary>
    public class OpenToBuySnapshotService : IPersistenceService<OpenToBuySnapshot>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Filters on the snapshot's own company code column and runs without the
        /// PmUtilities.IsConnected guard the other list methods use; any exception is logged and an
        /// empty list is returned.
        /// </summary>
        public EntityList<OpenToBuySnapshot> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(OpenToBuySnapshot));
                query.AddClause(OpenToBuySnapshotDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                return PmUtilities.GetEntities<OpenToBuySnapshot>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<OpenToBuySnapshot>();
        }

        /// <summary>
        /// Also skips the connection guard; it returns null only when the lookup throws, and
        /// otherwise returns whatever manager.GetEntity yields for the id.
        /// </summary>
        public OpenToBuySnapshot GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(OpenToBuySnapshot));
                query.AddClause(OpenToBuySnapshotDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<OpenToBuySnapshot>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        public EntityList<OpenToBuySnapshot> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Set aside a place to store results ...
            EntityList<OpenToBuySnapshot> results = new EntityList<OpenToBuySnapshot>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // The query is built before the type test, but for a searchParams of any other
                // type it is never run and the empty results are returned.
                var query = new RdbQuery(typeof(OpenToBuySnapshot));

                if (searchParams is OpenToBuySnapshotSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as OpenToBuySnapshotSearchDTO;

                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(OpenToBuySnapshotDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        // Months and Years are enumerated with the LINQ Count(); a null sequence
                        // throws ArgumentNullException, which the inner catch logs before the
                        // empty results are returned.
                        if (dto.Months.Count() > 0)
                        {
                            // ToList hands the IN operator a concrete list, so Months {1, 2, 3}
                            // matches snapshots whose numeric month is 1, 2 or 3; an empty Months
                            // sequence adds no clause and leaves the month unconstrained.
                            query.AddClause(OpenToBuySnapshotDataRow.MonthNumericEntityColumn, EntityQueryOp.In, dto.Months.ToList());
                        }

                        if (dto.Years.Count() > 0)
                        {
                            query.AddClause(OpenToBuySnapshotDataRow.YearNumericEntityColumn, EntityQueryOp.In, dto.Years.ToList());
                        }

                        // The clauses are combined, so a row must match the company code, one of
                        // the listed months and one of the listed years, counting only the filters
                        // that were set.
                        return PmUtilities.GetEntities<OpenToBuySnapshot>(manager, query, strategy);
                    }
                    catch (Exception ex) 
                    { 
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); 
                    }
                }
            }
            catch (Exception ex) 
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); 
            }

            return results;
        }

        /// <summary>
        /// Runs the caller's query without changing it, wrapping PmUtilities.GetEntities in the
        /// connection guard and exception logging.
        /// </summary>
        public EntityList<OpenToBuySnapshot> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<OpenToBuySnapshot>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<OpenToBuySnapshot>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return results;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: it uses PmUtilities.GetPages and returns a new empty
        /// list when the check fails or the call throws.
        /// </summary>
        public EntityList<OpenToBuySnapshot> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OpenToBuySnapshot>();
            }
            try
            {
                return PmUtilities.GetPages<OpenToBuySnapshot>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OpenToBuySnapshot>();
        }
    }
}
