/*
 * Reads PriceChangeAudit entities through a caller-supplied PersistenceManager, always scoping
 * queries built from company-based searches to one company code. SearchBy turns a
 * PriceChangeAuditSearchDTO into RdbQuery clauses. GetById queries the manager directly, and the
 * list and paged readers pass queries to PmUtilities. Each method checks the connection with
 * PmUtilities.IsConnected before querying. Caught exceptions are logged at the caller's level and
 * become an empty list or null.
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
    public partial class PriceChangeAuditService : IPersistenceService<PriceChangeAudit>, IDisposable
    {
        #region Public Methods
        /// <summary>
        /// Dispose has an empty body, so disposing the service has no effect.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns all audit rows whose CompanyCode equals companyCode, or an empty list when
        /// disconnected or on error.
        /// </summary>
        public EntityList<PriceChangeAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<PriceChangeAudit>(); }
                // A false IsConnected at this point skips the query and returns the empty list
                // from the end of the method.
                if (manager.IsConnected)
                {
                    var q = new RdbQuery(typeof(PriceChangeAudit));
                    q.AddClause(PriceChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<PriceChangeAudit>(manager, q, strategy, 1);
                }
                
            }catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);                
            }            
            return new EntityList<PriceChangeAudit>();
        }

        /// <summary>
        /// Null or non-PriceChangeAuditSearchDTO input fails the is test and returns the empty list
        /// without a log entry.
        /// </summary>
        public EntityList<PriceChangeAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PriceChangeAudit> list = new EntityList<PriceChangeAudit>(); ;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return list; }

            try
            {
                if (searchParams is PriceChangeAuditSearchDTO)
                {
                    try
                    {
                        int conditionCount = 0;
                        var DTO = searchParams as PriceChangeAuditSearchDTO;
                        var q = new RdbQuery(typeof(PriceChangeAudit));
                        // The company code clause is always present, so every search is limited to
                        // DTO.CompanyCode.
                        q.AddClause(PriceChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, DTO.CompanyCode);                        
                        
                        // A positive Id adds an exact match on the audit row's own Id.
                        if(DTO.Id > 0)
                        {
                            q.AddClause(PriceChangeAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, DTO.Id);
                            conditionCount++;
                        }

                        // ProductId and ProductIds may both add clauses on the same column; for
                        // example, ProductId 7 with ProductIds {7, 8} gives ProductId EQ 7 and
                        // ProductId In {7, 8}.
                        if (DTO.ProductId > 0)
                        {
                            q.AddClause(PriceChangeAuditDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, DTO.ProductId);
                            conditionCount++;
                        }

                        // If ProductIds is null, Enumerable.Count throws ArgumentNullException;
                        // the catch below logs it, and the method returns the empty list.
                        if(DTO.ProductIds.Count() > 0)
                        {
                            q.AddClause(PriceChangeAuditDataRow.ProductIdEntityColumn, EntityQueryOp.In, DTO.ProductIds);
                            conditionCount++;
                        }

                        return PmUtilities.GetEntities<PriceChangeAudit>(manager, q, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from reading the DTO or running the query are logged here,
                        // and control falls through to return the empty list.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }

            }catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }            
            return list;
        }

        /// <summary>
        /// Runs the caller's query unchanged after a connection check, returning an empty list when
        /// disconnected or on error.
        /// </summary>
        public EntityList<PriceChangeAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PriceChangeAudit> ent = new EntityList<PriceChangeAudit>(); ;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return ent; }

            try
            {                
                return PmUtilities.GetEntities<PriceChangeAudit>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }            
            return ent;
        }

        /// <summary>
        /// The connection check is outside the try, so its exceptions reach the caller; only the
        /// query itself is guarded.
        /// </summary>
        public PriceChangeAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

            try
            {
                var q = new RdbQuery(typeof(PriceChangeAudit));
                q.AddClause(PriceChangeAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                // Uses manager.GetEntity directly rather than PmUtilities, passing the caller's
                // strategy.
                return manager.GetEntity<PriceChangeAudit>(q, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }



        #endregion        

        /// <summary>
        /// Only GetPages is guarded here; a failure in IsConnected or LogInfo propagates, and a
        /// disconnected manager yields an empty list.
        /// </summary>
        public EntityList<PriceChangeAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<PriceChangeAudit>();
            }
            try
            {
                return PmUtilities.GetPages<PriceChangeAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<PriceChangeAudit>();
        }
    }
}
