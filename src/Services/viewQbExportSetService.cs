/*
 * Queries viewQbExportSet rows through an IdeaBlade PersistenceManager for the IPersistenceService
 * contract. It follows the same flow as the history service, but SearchBy filters by company only.
 * Each method builds or takes an RdbQuery and passes it to the manager or PmUtilities. On an
 * exception it logs it and returns null or an empty list. SearchBy alone checks
 * manager.IsConnected before querying.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewQbExportSetService : IPersistenceService<viewQbExportSet>, IDisposable
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// There is no connection check: a disconnected manager goes straight to GetEntity, and any
        /// exception is logged and null returned.
        /// </summary>
        public viewQbExportSet GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQbExportSet));
                query.AddClause(viewQbExportSetDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQbExportSet>(query, strategy);
            }
            catch (Exception x)
            { logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return null;
        }

        public EntityList<viewQbExportSet> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This list stays empty and is returned when the manager is disconnected, when
            // searchParams is not a QbExportSetSearchDTO (null included), or when the query
            // throws.
            EntityList<viewQbExportSet> viewQbExportSets = new EntityList<viewQbExportSet>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewQbExportSets;
            }

            try
            {
                if (searchParams is QbExportSetSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewQbExportSet));
                        var parameters = searchParams as QbExportSetSearchDTO;

                        //Account Clause
                        if (parameters.CompanyCode > 0)
                        {
                            // A CompanyCode of 0 or less adds no clause, so every export set is
                            // returned; CompanyCode 5 restricts the result to sets whose
                            // CompanyCode is 5.
                            query.AddClause(viewQbExportSetDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameters.CompanyCode);
                        }

                        // The method returns from inside the try, so the empty list below is
                        // reached only on the failure paths.
                        return PmUtilities.GetEntities<viewQbExportSet>(manager, query, strategy, 1);
                    }
                    catch (Exception x)
                    {
                        logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception x) { logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return viewQbExportSets;
        }

        public EntityList<viewQbExportSet> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQbExportSet> viewQbExportSets = new EntityList<viewQbExportSet>();
            // Executes the caller's query as built, without a connection check.
            try { return PmUtilities.GetEntities<viewQbExportSet>(manager, query, strategy, 1); }
            catch (Exception x)
            {
                logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return viewQbExportSets;
        }

        public EntityList<viewQbExportSet> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQbExportSet> viewQbExportSets = new EntityList<viewQbExportSet>();
            // A PagedRdbQuery is sent to GetPages with int.MaxValue; if it throws, the exception
            // is logged and the empty list below is returned.
            try { return PmUtilities.GetPages<viewQbExportSet>(manager, query, strategy, int.MaxValue); }
            catch (Exception x)
            {
                logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return viewQbExportSets;
        }
    }
}
