/*
 * Looks up viewQbExportHistory rows through an IdeaBlade PersistenceManager under the
 * IPersistenceService contract. GetById builds an RdbQuery from an id, and SearchBy builds one
 * from a QbExportHistorySearchDTO. ToEntityList and ToEntityListPaged run a query the caller has
 * already built. Execution always goes to the manager or PmUtilities, and exceptions are logged
 * with empty context strings and turned into null or an empty list. Only SearchBy checks
 * manager.IsConnected first, and no state is held between calls.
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
    public class viewQbExportHistoryService : IPersistenceService<viewQbExportHistory>, IDisposable
    {
        /// <summary>
        /// The body is empty because the class has no fields to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// There is no connection check here: a disconnected manager goes straight to GetEntity,
        /// and any exception it raises is logged and answered with null.
        /// </summary>
        public viewQbExportHistory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQbExportHistory));
                query.AddClause(viewQbExportHistoryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQbExportHistory>(query, strategy);
            }
            catch (Exception x)
            { logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return null;
        }

        public EntityList<viewQbExportHistory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This empty list is returned on a disconnected manager, on a DTO of another type or
            // null, and on an exception, so every failure path here yields an empty list.
            EntityList<viewQbExportHistory> viewQbExportHistories = new EntityList<viewQbExportHistory>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewQbExportHistories;
            }

            try
            {
                if (searchParams is QbExportHistorySearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewQbExportHistory));
                        var parameters = searchParams as QbExportHistorySearchDTO;

                        //Account Clause
                        if (parameters.CompanyCode > 0)
                        {
                            // A CompanyCode of 0 or less leaves the company unfiltered; for
                            // example, CompanyCode 0 with QbExportSetId 12 returns history rows
                            // for set 12 across every company.
                            query.AddClause(viewQbExportHistoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, parameters.CompanyCode);
                        }

                        //QbExportSetId Clause
                        if (parameters.QbExportSetId.HasValue)
                        {
                            // QbExportSetId is nullable: null leaves the set unfiltered, while any
                            // value, 0 included, adds an EQ clause.
                            query.AddClause(viewQbExportHistoryDataRow.QbExportSetIdEntityColumn, EntityQueryOp.EQ, parameters.QbExportSetId);
                        }

                        // With neither filter set the query has no clauses, so it returns every
                        // history row.
                        return PmUtilities.GetEntities<viewQbExportHistory>(manager, query, strategy, 1);
                    }
                    catch (Exception x)
                    {
                        logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception x) { logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return viewQbExportHistories;
        }

        public EntityList<viewQbExportHistory> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQbExportHistory> viewQbExportHistories = new EntityList<viewQbExportHistory>();
            // Runs the caller's query unchanged and passes 1 as the last GetEntities argument, as
            // SearchBy does.
            try { return PmUtilities.GetEntities<viewQbExportHistory>(manager, query, strategy, 1); }
            catch (Exception x)
            {
                logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return viewQbExportHistories;
        }

        public EntityList<viewQbExportHistory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQbExportHistory> viewQbExportHistories = new EntityList<viewQbExportHistory>();
            // Paged queries go to GetPages with int.MaxValue; if it throws, the empty list below
            // becomes the result.
            try { return PmUtilities.GetPages<viewQbExportHistory>(manager, query, strategy, int.MaxValue); }
            catch (Exception x)
            {
                logger.LogException(x, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return viewQbExportHistories;
        }
    }
}
