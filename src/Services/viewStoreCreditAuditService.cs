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
    /// <summary>
    /// Store credit audit lookups, reached through SearchBy.
    /// </summary>
    public class viewStoreCreditAuditService : IPersistenceService<viewStoreCreditAudit>, IDisposable
    {

        public void Dispose()
        {

        }

        public viewStoreCreditAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a query from a viewStoreCreditAuditSearchDTO, always scoped to its company. Any
        /// other parameter type returns an empty list. Query failures are logged and also return an
        /// empty list.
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
                        // InvGroupId and CustomerId filter only when greater than zero. A value of
                        // zero or less leaves that column unconstrained.
                        if (searchParamsType.InvGroupId > 0) { q.AddClause(viewStoreCreditAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchParamsType.InvGroupId); }
                        if (searchParamsType.CustomerId > 0) { q.AddClause(viewStoreCreditAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, searchParamsType.CustomerId); }
                        // Each end of the date range is optional and inclusive. With only
                        // StartDate set, every row from that moment on is returned. An EndDate set
                        // to midnight excludes rows created later on that day.
                        if (searchParamsType.StartDate.HasValue) { q.AddClause(viewStoreCreditAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, searchParamsType.StartDate); }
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
        public EntityList<viewStoreCreditAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            throw new NotImplementedException();
        }

        public EntityList<viewStoreCreditAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            throw new NotImplementedException();
        }
    }
}
