/*
 * Reads WorkstationPrinterLayout entities through an IdeaBlade PersistenceManager, by company
 * code, workstation id, row id, a search DTO, a query the caller built, or a paged query. The
 * class has no fields. The manager, logger, query strategy and logging level are passed into every
 * call, so instances share no state and need no setup order. The lookup methods check
 * manager.IsConnected before querying. Exceptions are logged through the logger and not rethrown,
 * and the method then returns an empty list or null. The async variant starts a fetch tagged with
 * a fresh Guid and hands that Guid back, or Guid.Empty if starting the fetch threw.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class WorkstationPrinterLayoutService : IPersistenceService<WorkstationPrinterLayout>, IDisposable
    {
        /// <summary>
        /// Releases nothing, because the class holds no fields; the empty body only lets an
        /// instance be used in a using statement.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the layouts whose company code equals companyCode. When the manager is
        /// disconnected or the query throws, the result is a new empty list, so this method never
        /// returns null.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(WorkstationPrinterLayout));
                    query.AddClause(WorkstationPrinterLayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<WorkstationPrinterLayout>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return new();
        }

        /// <summary>
        /// Only a WorkstationPrinterLayoutSearchDTO is used. Any other type, or null, skips the
        /// query and returns the empty list with nothing logged.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WorkstationPrinterLayout> results = new EntityList<WorkstationPrinterLayout>();
            // A disconnected manager is logged at info level and yields an empty list without any
            // query being built.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is DTO.WorkstationPrinterLayoutSearchDTO)
                {
                    try
                    {
                        DTO.WorkstationPrinterLayoutSearchDTO s = searchParams as DTO.WorkstationPrinterLayoutSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(WorkstationPrinterLayout));

                        // Each id criterion is added only when positive, so 0 leaves that column
                        // unrestricted. If every criterion is unset, the query carries no clause
                        // from the DTO at all.
                        if (s.CompanyCode > 0)
                        {
                            query.AddClause(WorkstationPrinterLayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);
                        }

                        if (s.WorkstationId > 0)
                        {
                            query.AddClause(WorkstationPrinterLayoutDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, s.WorkstationId);
                        }

                        // IsEnabled is nullable: null applies no filter, while true or false
                        // restricts the results to that value.
                        if (s.IsEnabled != null)
                        {
                            query.AddClause(WorkstationPrinterLayoutDataRow.IsEnabledEntityColumn, EntityQueryOp.EQ, s.IsEnabled);
                        }

                        if (s.PrinterLayoutId > 0)
                        {
                            query.AddClause(WorkstationPrinterLayoutDataRow.PrinterLayoutIdEntityColumn, EntityQueryOp.EQ, s.PrinterLayoutId);
                        }
                        // PrinterTypeId is not a column of this entity, so it is matched through a
                        // subquery over the PrinterLayout relation. For example, CompanyCode 12
                        // with PrinterTypeId 3 keeps company-12 rows whose linked printer layout
                        // has type 3.
                        if (s.PrinterTypeId > 0)
                        {
                            var sq = query.AddSubquery(EntityRelations.PrinterLayout_WorkstationPrinterLayout);
                            sq.AddClause(PrinterLayoutDataRow.PrinterTypeIdEntityColumn, EntityQueryOp.EQ, s.PrinterTypeId);
                        }

                        // Spans ask for the related PrinterLayout and Workstation entities to be
                        // loaded along with the results. They add no filter.
                        if (s.IncludeSpans)
                        {
                            query.AddSpan(EntityRelations.PrinterLayout_WorkstationPrinterLayout);
                            query.AddSpan(EntityRelations.Workstation_WorkstationPrinterLayout);

                        }

                        return PmUtilities.GetEntities<WorkstationPrinterLayout>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs the exception and then falls through to return the
                        // empty results list.
                        logger.LogException(ex, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return results;

        }

        /// <summary>
        /// Runs the caller's query unchanged and does not check the connection. On an exception it
        /// returns the empty list created above.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WorkstationPrinterLayout> retVal = new EntityList<WorkstationPrinterLayout>();
            try { retVal = PmUtilities.GetEntities<WorkstationPrinterLayout>(manager, query, strategy); }
            catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); }

            return retVal;
        }

        /// <summary>
        /// Tries to connect first if needed. A failed Connect is logged, and the method still goes
        /// on to start the fetch.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                try { manager.Connect(); }
                catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); }
            }

            return await Task.Run(() =>
            {
                Guid guid = Guid.NewGuid();

                // The return value of GetEntitiesAsync is not used here; the new Guid is what
                // identifies this request. Only an exception thrown while starting the fetch is
                // caught, and it turns the result into Guid.Empty.
                try { manager.GetEntitiesAsync<WorkstationPrinterLayout>(query, strategy, guid); }
                catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); return Guid.Empty; }

                return guid;
            });
        }

        /// <summary>
        /// Looks up one layout by its Id column. Returns null when the manager is disconnected or
        /// the query throws.
        /// </summary>
        public WorkstationPrinterLayout GetById(PersistenceManager manager, long itemNum, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new(typeof(WorkstationPrinterLayout));
                    query.AddClause(WorkstationPrinterLayoutDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                    return manager.GetEntity<WorkstationPrinterLayout>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Unlike GetByCompanyCode, this method returns null rather than an empty list when the
        /// manager is disconnected or the query fails, so callers must check for null.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> GetByWorkstationId(PersistenceManager manager, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new(typeof(WorkstationPrinterLayout));
                    query.AddClause(WorkstationPrinterLayoutDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    return PmUtilities.GetEntities<WorkstationPrinterLayout>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Passes the paged query to PmUtilities.GetPages without a connection check. Any exception
        /// is logged, and an empty list is returned instead.
        /// </summary>
        public EntityList<WorkstationPrinterLayout> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WorkstationPrinterLayout> retVal = new EntityList<WorkstationPrinterLayout>();
            try { retVal = PmUtilities.GetPages<WorkstationPrinterLayout>(manager, paged, strategy); }
            catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); }

            return retVal;
        }
    }
}
