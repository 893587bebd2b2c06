/*
 * Reads WorkstationValidation rows keyed by company code and workstation id. It offers list and
 * single-row lookups plus a variant that starts a background fetch and hands back only a Guid.
 * Connection handling varies by method. GetByCompanyCode, the two-key GetById and SearchBy read
 * manager.IsConnected, and ToEntityListPaged calls PmUtilities.IsConnected. ToEntityList,
 * ToEntityListAsync and the single-key GetById query with no check first. Exceptions are logged
 * with empty source, message and stack-trace arguments and turned into an empty list, null or
 * Guid.Empty.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class WorkstationValidationService : IPersistenceService<WorkstationValidation>, IDisposable
    {
        /// <summary>
        /// Reads manager.IsConnected directly instead of calling PmUtilities.IsConnected. A
        /// disconnected manager gives an empty list with nothing logged.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<WorkstationValidation> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(WorkstationValidation));
                    q.AddClause(WorkstationValidationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<WorkstationValidation>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return new EntityList<WorkstationValidation>();
        }
        /// <summary>
        /// Requires both company code and workstation id and combines them as two equality clauses.
        /// It returns null when disconnected or on an exception.
        /// </summary>
        public WorkstationValidation GetById(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, long workstationId, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(WorkstationValidation));
                    q.AddClause(WorkstationValidationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    q.AddClause(WorkstationValidationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workstationId);
                    return manager.GetEntity<WorkstationValidation>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Accepts only a WorkstationSearchDTO; any other type or null returns the empty list.
        /// CompanyCode always filters, and WorkstationId adds a clause only when it is greater than
        /// zero. So company 5 with WorkstationId 0 returns every workstation row for company 5.
        /// </summary>
        public EntityList<WorkstationValidation> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WorkstationValidation> list = new EntityList<WorkstationValidation>();
            // This check sits outside the try block, so an exception here is not caught by this
            // method.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is WorkstationSearchDTO)
                {
                    try
                    {
                        WorkstationSearchDTO searchParamsType = searchParams as WorkstationSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(WorkstationValidation));
                        q.AddClause(WorkstationValidationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParamsType.CompanyCode);
                        if (searchParamsType.WorkstationId > 0) { q.AddClause(WorkstationValidationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, searchParamsType.WorkstationId); }
                        return PmUtilities.GetEntities<WorkstationValidation>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                        logger.LogException(ex, source, message, stackTrace, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return list;
        }
        /// <summary>
        /// Has no connection check, so a disconnected manager shows up only through whatever
        /// exception the query raises. That exception is caught here and replaced with an empty
        /// list.
        /// </summary>
        public EntityList<WorkstationValidation> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<WorkstationValidation> list;
            try
            {
                list = PmUtilities.GetEntities<WorkstationValidation>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
                list = new EntityList<WorkstationValidation>();
            }
            return list;
        }

        /// <summary>
        /// The work runs inside Task.Run, so the awaiting caller does not block while the request
        /// is handed to the manager. The Task yields a Guid, not entities. That Guid is the token
        /// passed to GetEntitiesAsync, and the rows arrive through the manager's own asynchronous
        /// path.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                // A fresh Guid for each call keeps separate requests apart.
                Guid id = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<WorkstationValidation>(query, strategy, id);
                }
                catch (Exception ex)
                {
                    string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                    logger.LogException(ex, source, message, stackTrace, loggingLevel);
                    // Guid.Empty tells the caller that starting the request threw, so no results
                    // will follow for this call.
                    return Guid.Empty;
                }
                return id;
            });
        }

        /// <summary>
        /// Does nothing, because the service keeps no fields.
        /// </summary>
        public void Dispose()
        {
            
        }
        /// <summary>
        /// Matches the single Id against the workstation id column only, with no company code
        /// filter and no connection check. It returns null after logging any exception.
        /// </summary>
        public WorkstationValidation GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery q = new RdbQuery(typeof(WorkstationValidation));
                q.AddClause(WorkstationValidationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<WorkstationValidation>(q, strategy);
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
                return null;
            }
        }
        /// <summary>
        /// Disconnected managers return an empty list before GetPages runs.
        /// </summary>
        public EntityList<WorkstationValidation> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<WorkstationValidation>();
            }
            try
            {
                return PmUtilities.GetPages<WorkstationValidation>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<WorkstationValidation>();
        }
    }
}
