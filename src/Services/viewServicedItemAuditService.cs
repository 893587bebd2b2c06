/*
 * Reads viewServicedItemAudit rows through an IdeaBlade PersistenceManager: one row by Id, a
 * search built from a ServicedItemAuditSearchDTO, or a query the caller supplies, plain or paged.
 * Each method calls PmUtilities.IsConnected first. If the manager is not connected, the method
 * logs at info level and returns null or an empty EntityList. SearchBy adds one clause for each
 * DTO field that is set and fetches all matches in a single unpaged call. ToEntityListPaged is the
 * only paged path. Exceptions are caught and logged, so callers see null or empty results rather
 * than errors.
 */
using System;
using Newtonsoft.Json;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;


namespace EntityServices.Services
{
    /// <summary>
    /// viewServicedItemAudit Service
    /// </summary>
    public class viewServicedItemAuditService : IPersistenceService<viewServicedItemAudit>, IDisposable
    {
        #region Dispose
        public void Dispose()
        {
        }
        #endregion Dispose


        #region GetById
        /// <summary>
        /// Returns one instance by Id.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public viewServicedItemAudit GetById(PersistenceManager manager,
                                                  long Id,
                                                  ILoggingService logger,
                                                  QueryStrategy strategy,
                                                  string loggingLevel)
        {
            // Checked before the query is built. A disconnected manager gives null, the same
            // result a thrown exception gives below.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewServicedItemAudit));
                // Exact match on the Id column of the view.
                query.AddClause(viewServicedItemAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewServicedItemAudit>(query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        #endregion  // GetById

        #region Search
        /// <summary>
        /// Returns a collection containing the records corresponding to the specified search criteria
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public EntityList<viewServicedItemAudit> SearchBy(PersistenceManager manager,
                                    IDataTransmissionObject searchParams,
                                    ILoggingService logger,
                                    QueryStrategy strategy,
                                    string loggingLevel)
        {
            EntityList<viewServicedItemAudit> entities = new EntityList<viewServicedItemAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // The expected type here is ServicedItemAuditSearchDTO, whose name lacks the view
                // prefix. A null value or any other type returns the empty list without logging.
                if (searchParams is ServicedItemAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewServicedItemAudit));
                        ServicedItemAuditSearchDTO dto = (ServicedItemAuditSearchDTO)searchParams;
                        // Each numeric filter is skipped at zero or below. A value of 0 therefore
                        // means any value for ServicedItemId, InvGroupId, WorkstationId,
                        // EmployeeId and TransactionId.
                        if (dto.ServicedItemId > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.ServicedItemIdEntityColumn, EntityQueryOp.EQ, dto.ServicedItemId);
                        }
                        
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }
                        
                        if (dto.WorkstationId > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                        }
                        
                        if (dto.EmployeeId > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, dto.EmployeeId);
                        }
                        
                        if (dto.TransactionId > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, dto.TransactionId);
                        }
                        
                        if (dto.CreateDate_start != null)
                        {
                            // The start uses GE and the end uses LE on CreateDate, so the window
                            // is inclusive at both ends. With only one bound given, the other side
                            // stays open.
                            query.AddClause(viewServicedItemAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, dto.CreateDate_start);
                        }
                        if (dto.CreateDate_end != null)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, dto.CreateDate_end);
                        }

                        // A whitespace-only IdNumber is treated as absent; any other value must
                        // match exactly.
                        if (!string.IsNullOrWhiteSpace(dto.IdNumber))
                        {
                            query.AddClause(viewServicedItemAuditDataRow.IdNumberEntityColumn, EntityQueryOp.EQ, dto.IdNumber);
                        }
                        
                        // The null-conditional Count yields null for a null list, and null > 0 is
                        // false. A null list and an empty list therefore both skip this filter, so
                        // no empty In clause is added.
                        if (dto.ActionType_list?.Count > 0)
                        {
                            query.AddClause(viewServicedItemAuditDataRow.ActionTypeEntityColumn, EntityQueryOp.In, dto.ActionType_list);
                        }
                        
                        // No paging here: every matching row is returned in one call. Returning
                        // inside the try leaves the final return for failures and wrong DTO types.
                        return PmUtilities.GetEntities<viewServicedItemAudit>(manager, query, strategy);
                    } catch (Exception ex) {
                        // A failed query is logged, and the method falls through to return the
                        // empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
        #endregion  // Search
        
        #region ToEntityList(query)
        public EntityList<viewServicedItemAudit> ToEntityList(PersistenceManager manager,
                                        ILoggingService logger,
                                        RdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewServicedItemAudit> entities = new EntityList<viewServicedItemAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Runs the caller's query unchanged once the connection check passes. If the query
                // throws, the empty list created at the start is returned.
                entities = PmUtilities.GetEntities<viewServicedItemAudit>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityList(query)
        
        #region ToEntityListPaged(query)
        public EntityList<viewServicedItemAudit> ToEntityListPaged(PersistenceManager manager,
                                        ILoggingService logger,
                                        PagedRdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewServicedItemAudit> entities = new EntityList<viewServicedItemAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // The paged variant of ToEntityList. It passes Int32.MaxValue as the last argument
                // of GetPages and returns the empty list if the call throws.
                entities = PmUtilities.GetPages<viewServicedItemAudit>(manager, query, strategy, Int32.MaxValue);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityListPaged(query)
    }
}
