/*
 * Reads rows of the viewStoreCreditAudit view for one company. SearchBy can narrow them by
 * inventory group, customer and an inclusive create-date range. It also runs caller-built plain
 * and paged queries. SearchBy checks manager.IsConnected directly, while the query methods use
 * PmUtilities.IsConnected. Every failure is logged and becomes an empty list.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewStoreCreditAuditService : IPersistenceService<viewStoreCreditAudit>, IDisposable
    {

        /// <summary>
        /// Does nothing, because the service holds no resources.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns null for every Id without touching the manager or the logger.
        /// </summary>
        public viewStoreCreditAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Only a viewStoreCreditAuditSearchDTO is searched. CompanyCode always filters, and
        /// InvGroupId and CustomerId add clauses only when greater than zero. StartDate and EndDate
        /// add inclusive GE and LE bounds on CreateDate only when they have a value, so setting
        /// only StartDate leaves the range open at the end.
        /// </summary>
        public EntityList<viewStoreCreditAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreCreditAudit> list = new EntityList<viewStoreCreditAudit>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is viewStoreCreditAuditSearchDTO)
                {
                    try
                    {
                        viewStoreCreditAuditSearchDTO searchParamsType = searchParams as viewStoreCreditAuditSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(viewStoreCreditAudit));
                        q.AddClause(viewStoreCreditAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParamsType.CompanyCode);
                        if (searchParamsType.InvGroupId > 0) { q.AddClause(viewStoreCreditAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchParamsType.InvGroupId); }
                        if (searchParamsType.CustomerId > 0) { q.AddClause(viewStoreCreditAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, searchParamsType.CustomerId); }
                        if (searchParamsType.StartDate.HasValue) { q.AddClause(viewStoreCreditAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, searchParamsType.StartDate); }
                        // LE compares against EndDate exactly as given, so any time of day it
                        // carries becomes part of the upper bound.
                        if (searchParamsType.EndDate.HasValue) { q.AddClause(viewStoreCreditAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, searchParamsType.EndDate); }
                        return PmUtilities.GetEntities<viewStoreCreditAudit>(manager, q, strategy, 1);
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
        /// Runs the caller's query unchanged, returning an empty list when disconnected or on an
        /// exception.
        /// </summary>
        public EntityList<viewStoreCreditAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewStoreCreditAudit>();
            }
            try
            {
                return PmUtilities.GetEntities<viewStoreCreditAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewStoreCreditAudit>();
        }

        /// <summary>
        /// Passes the paged query to GetPages with the default arguments, and returns an empty list
        /// when disconnected or on failure.
        /// </summary>
        public EntityList<viewStoreCreditAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewStoreCreditAudit>();
            }
            try
            {
                return PmUtilities.GetPages<viewStoreCreditAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewStoreCreditAudit>();
        }
    }
}
