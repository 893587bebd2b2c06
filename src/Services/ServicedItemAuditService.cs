/*
 * Reads ServicedItemAudit rows through an IdeaBlade PersistenceManager: by Id, by optional search
 * fields, or through a plain or paged query built by the caller. Every method checks the
 * connection via PmUtilities before querying, and logs rather than throws. On disconnection or
 * error GetById returns null and the others return an empty list. No state is kept between calls.
 * The search DTO is written as DTO.ServicedItemAuditSearchDTO, which resolves to
 * EntityServices.DTO from inside this namespace, since that namespace is not imported in this
 * file.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class ServicedItemAuditService : IPersistenceService<ServicedItemAudit>, IDisposable
    {

        /// <summary>
        /// The class has no fields, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Loads one row through an equality clause on Id. Null is the answer for a disconnected
        /// manager or any exception.
        /// </summary>
        public ServicedItemAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(ServicedItemAudit));
                query.AddClause(ServicedItemAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<ServicedItemAudit>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Only a ServicedItemAuditSearchDTO builds a query; every other DTO type falls through to
        /// the empty list.
        /// </summary>
        public EntityList<ServicedItemAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ServicedItemAudit> r = new EntityList<ServicedItemAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                if (searchParams is DTO.ServicedItemAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(ServicedItemAudit));

                        DTO.ServicedItemAuditSearchDTO s = searchParams as DTO.ServicedItemAuditSearchDTO;

                        // Each of the four id filters is applied only when greater than zero. A
                        // DTO with InvGroupId 3 and every other id 0 therefore yields one clause,
                        // InvGroupId = 3. With all four at zero, no clause is added at all.
                        if (s.InvGroupId > 0)
                        {
                            query.AddClause(ServicedItemAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, s.InvGroupId);
                        }

                        if (s.WorkstationId > 0)
                        {
                            query.AddClause(ServicedItemAuditDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, s.WorkstationId);
                        }

                        if (s.EmployeeId > 0)
                        {
                            query.AddClause(ServicedItemAuditDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, s.EmployeeId);
                        }

                        if (s.TransactionId > 0)
                        {
                            query.AddClause(ServicedItemAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, s.TransactionId);
                        }

                        return PmUtilities.GetEntities<ServicedItemAudit>(manager, query, strategy);

                    }
                    catch (Exception ex)
                    {
                        // The error is logged, and the empty list below is returned.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return r;
        }

        /// <summary>
        /// Runs the caller's query as given. An empty result may stand for no rows, no connection,
        /// or a logged error.
        /// </summary>
        public EntityList<ServicedItemAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ServicedItemAudit> r = new EntityList<ServicedItemAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetEntities<ServicedItemAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }

        /// <summary>
        /// Paged variant that reads through PmUtilities.GetPages, with the same empty-list fallback
        /// on disconnection or error.
        /// </summary>
        public EntityList<ServicedItemAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ServicedItemAudit> r = new EntityList<ServicedItemAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetPages<ServicedItemAudit>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }
    }
}
