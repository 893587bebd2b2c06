/*
 * Reads rows of the viewSmsTextAudit entity through an IdeaBlade PersistenceManager in three ways:
 * one row by key, rows matching a filter object, or rows from a query the caller builds. Each
 * public method first asks PmUtilities.IsConnected; when the manager is not connected it logs an
 * info message and skips the query. Exceptions are logged and not rethrown, so callers get null or
 * an empty list instead. The class keeps no state: the manager, logger, query strategy and logging
 * level come in with each call.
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
    public class viewSmsTextAuditService : IPersistenceService<viewSmsTextAudit>
    {

        /// <summary>
        /// Left empty because the service holds no fields, and the manager and logger passed to its
        /// methods stay owned by the caller.
        /// </summary>
        public void Dispose()
        {
          
        }

        /// <summary>
        /// Returns the entity whose IdEntityColumn equals Id, or null when the manager is not
        /// connected or the query throws.
        /// </summary>
        public viewSmsTextAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    var query = new RdbQuery(typeof(viewSmsTextAudit));
                    query.AddClause(viewSmsTextAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewSmsTextAudit>(query, strategy);
                    
                }
                catch (Exception ex)
                {
                    // The three empty strings fill the logger's extra parameters, and control then
                    // falls through to the null return.
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Turns an SmsTextAuditSearchDTO into an RdbQuery with one clause per filled-in field and
        /// returns the matching entities. A searchParams of any other type yields an empty list and
        /// logs nothing.
        /// </summary>
        public EntityList<viewSmsTextAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSmsTextAudit>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                if (searchParams is SmsTextAuditSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewSmsTextAudit));
                        var sp = searchParams as SmsTextAuditSearchDTO;
                        // Numeric filters apply only when greater than zero, so 0 means any. With
                        // CompanyCode 12 and CustomerCode 0, only the company clause is added.
                        if (sp.CompanyCode > 0)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);
                        }
                        if (sp.CustomerCode > 0)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, sp.CustomerCode);
                        }
                        if (sp.TransactionId > 0)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, sp.TransactionId);
                        }
                        if (sp.WorkOrderId > 0)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, sp.WorkOrderId);
                        }
                        // Both date bounds are inclusive and use the same column, giving a range.
                        // With only CreateDate_Start set, every record created at or after it
                        // matches.
                        if (sp.CreateDate_Start.HasValue)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, sp.CreateDate_Start);
                        }
                        if (sp.CreateDate_End.HasValue)
                        {
                            query.AddClause(viewSmsTextAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, sp.CreateDate_End);
                        }
                        // If no field is filled in, the query has no clauses and returns every row
                        // of the view.
                        result = PmUtilities.GetEntities<viewSmsTextAudit>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // On failure result is still the empty list made at the start, so the
                        // caller cannot tell an error from no matches.
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Runs the caller's query without adding clauses, under the same connection check and
        /// exception logging as SearchBy.
        /// </summary>
        public EntityList<viewSmsTextAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSmsTextAudit>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    result = PmUtilities.GetEntities<viewSmsTextAudit>(manager, query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, fetched through PmUtilities.GetPages with
        /// Int32.MaxValue as its last argument.
        /// </summary>
        public EntityList<viewSmsTextAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewSmsTextAudit>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    result = PmUtilities.GetPages<viewSmsTextAudit>(manager, query, strategy, Int32.MaxValue);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }
    }
}
