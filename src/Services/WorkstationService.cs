/*
 * Reads Workstation entities through an IdeaBlade PersistenceManager, by company code, workstation
 * id (with or without a company code), inventory group, a WorkstationSearchDTO, a caller-built
 * query, or a paged query. The class holds no fields. Everything it needs arrives as method
 * arguments, so calls can come in any order. Most methods catch exceptions, log them through the
 * logger, and return an empty list or null. One SearchBy overload has no logger and lets
 * exceptions reach its caller. The two SearchBy overloads build the same query from the DTO, so a
 * change to one filter needs the same change in the other.
 */
using EntityServices.DTO;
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
    public class WorkstationService : IPersistenceService<Workstation>, IDisposable
    {
        /// <summary>
        /// Returns the workstations of one company. When the manager is disconnected or the query
        /// throws, the result is a new empty list rather than null.
        /// </summary>
        public EntityList<Workstation> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery workstationQuery = new(typeof(Workstation));
                    workstationQuery.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<Workstation>(manager, workstationQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return new();
        }

        /// <summary>
        /// Filters on both company code and workstation id, and only runs when the manager is
        /// connected. Returns null when disconnected or when the query throws.
        /// </summary>
        public Workstation GetById(PersistenceManager manager, long companyCode, long workstationId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery workstationQuery = new RdbQuery(typeof(Workstation));
                    workstationQuery.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    workstationQuery.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    return manager.GetEntity<Workstation>(workstationQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Only a WorkstationSearchDTO is used. Any other type, or null, returns the empty list
        /// without logging, while a disconnected manager is logged at info level first.
        /// </summary>
        public EntityList<Workstation> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Workstation> results = new EntityList<Workstation>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is WorkstationSearchDTO)
                {
                    try
                    {
                        WorkstationSearchDTO s = searchParams as WorkstationSearchDTO;
                        // Company code is added even when it is 0, so a DTO left at 0 searches
                        // company 0 rather than every company.
                        RdbQuery workstationQuery = new(typeof(Workstation));

                        // Always filter by company code
                        workstationQuery.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);

                        // Apply optional filters
                        if (s.WorkstationId > 0)
                        {
                            workstationQuery.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, s.WorkstationId);
                        }

                        // The name must match exactly. Null, empty or whitespace-only names add no
                        // clause.
                        if (!string.IsNullOrWhiteSpace(s.WorkstationName))
                        {
                            workstationQuery.AddClause(WorkstationDataRow.WorkstationNameEntityColumn, EntityQueryOp.EQ, s.WorkstationName);
                        }

                        if (s.InvGroupId > 0)
                        {
                            workstationQuery.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, s.InvGroupId);
                        }

                        // ExcludeInactive true keeps only rows whose Inactive column is false.
                        // When it is false, active and inactive rows are both returned.
                        if (s.ExcludeInactive)
                        {
                            workstationQuery.AddClause(WorkstationDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }

                        // IsWebModule is nullable: null applies no filter, and true or false
                        // restricts the results to that value.
                        if (s.IsWebModule != null)
                        {
                            workstationQuery.AddClause(WorkstationDataRow.IsWebModuleEntityColumn, EntityQueryOp.EQ, s.IsWebModule);
                        }

                        // Span_InvGroup loads the related InvGroup entities with the results. It
                        // adds no filter.
                        if (s.Span_InvGroup)
                        {
                            workstationQuery.AddSpan(EntityRelations.InvGroup_Workstation);
                        }

                        return PmUtilities.GetEntities<Workstation>(manager, workstationQuery, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs the exception, then falls through to return the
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
        /// Overload without a logger and without any try/catch, so exceptions from building or
        /// running the query reach the caller. A disconnected manager or a non-WorkstationSearchDTO
        /// argument quietly yields an empty list.
        /// </summary>
        public EntityList<Workstation> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            EntityList<Workstation> results = new EntityList<Workstation>();
            if (!manager.IsConnected)
                return results;

            if (searchParams is WorkstationSearchDTO)
            {
                WorkstationSearchDTO s = searchParams as WorkstationSearchDTO;
                RdbQuery workstationQuery = new(typeof(Workstation));

                // Always filter by company code
                workstationQuery.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);

                // Apply optional filters
                if (s.WorkstationId > 0)
                {
                    workstationQuery.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, s.WorkstationId);
                }

                if (!string.IsNullOrWhiteSpace(s.WorkstationName))
                {
                    workstationQuery.AddClause(WorkstationDataRow.WorkstationNameEntityColumn, EntityQueryOp.EQ, s.WorkstationName);
                }

                if (s.InvGroupId > 0)
                {
                    workstationQuery.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, s.InvGroupId);
                }

                if (s.ExcludeInactive)
                {
                    workstationQuery.AddClause(WorkstationDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                }

                if (s.IsWebModule != null)
                {
                    workstationQuery.AddClause(WorkstationDataRow.IsWebModuleEntityColumn, EntityQueryOp.EQ, s.IsWebModule);
                }

                if (s.Span_InvGroup)
                {
                    workstationQuery.AddSpan(EntityRelations.InvGroup_Workstation);
                }

                return PmUtilities.GetEntities<Workstation>(manager, workstationQuery, strategy);
            }
            else
                return results;
        }

        /// <summary>
        /// Runs the caller's query unchanged and does not check the connection. On an exception it
        /// returns the empty list created above.
        /// </summary>
        public EntityList<Workstation> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Workstation> retVal = new EntityList<Workstation>();
            try { retVal = PmUtilities.GetEntities<Workstation>(manager, query, strategy); }
            catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); }

            return retVal;
        }

        /// <summary>
        /// Unlike the printer layout service, this method makes no attempt to connect a
        /// disconnected manager before starting the fetch. The new Guid tags the request and is
        /// returned, or Guid.Empty if starting the fetch threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid guid = Guid.NewGuid();

                try { manager.GetEntitiesAsync<Workstation>(query, strategy, guid); }
                catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); return Guid.Empty; }

                return guid;
            });
        }

        /// <summary>
        /// Releases nothing, because the class holds no fields; the empty body only lets an
        /// instance be used in a using statement.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the WorkstationId column alone, with no company code clause and no connection
        /// check. It is told apart from the company-scoped overload by its argument count. Returns
        /// null after logging if the query throws.
        /// </summary>
        public Workstation GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(Workstation));
                q.AddClause(WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<Workstation>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Returns the workstations in one inventory group, across companies, without a connection
        /// check. Any exception is logged, and an empty list is returned instead.
        /// </summary>
        public EntityList<Workstation> GetByInvGroupId(PersistenceManager manager, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(Workstation));
                q.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                return PmUtilities.GetEntities<Workstation>(manager, q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
                return new EntityList<Workstation>();
            }
        }

        /// <summary>
        /// Passes the paged query to PmUtilities.GetPages. On an exception it returns the empty
        /// list created above.
        /// </summary>
        public EntityList<Workstation> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Workstation> retVal = new EntityList<Workstation>();
            try { retVal = PmUtilities.GetPages<Workstation>(manager, query, strategy); }
            catch (Exception ex) { logger.LogException(ex, loggingLevel: loggingLevel); }

            return retVal;
        }
    }
}
