/*
 * Reads Notification entities through a caller-supplied PersistenceManager, either building an
 * RdbQuery from a NotificationSearchDTO or running a query the caller passes in. Each method
 * checks the connection through PmUtilities.IsConnected before querying. Search, list and paged
 * reads go through PmUtilities, while GetByCompanyCode asks the manager directly. Caught
 * exceptions are logged with the caller's logging level and turned into an empty list or null. As
 * a result, callers cannot tell a failure from an empty result.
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
    public partial class NotificationService : IPersistenceService<Notification>, IDisposable
    {
        #region Public Methods
        /// <summary>
        /// Dispose has an empty body, so disposing the service has no effect.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Fetches Notification entities straight from the manager with only the query strategy;
        /// companyCode does not enter the request.
        /// </summary>
        public EntityList<Notification> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<Notification>(); }
                if (manager.IsConnected)
                {
                    // No RdbQuery is built here, unlike the other readers, so the result is
                    // whatever the manager's GetEntities yields for the given strategy.
                    return manager.GetEntities<Notification>(strategy);
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Notification>();
        }

        /// <summary>
        /// Filters only by the sender and receiver ids in the DTO; unlike the Layout and audit
        /// searches, it adds no company code clause.
        /// </summary>
        public EntityList<Notification> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Notification> list = new EntityList<Notification>(); ;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return list; }

            try
            {
                // A null or differently typed searchParams fails the is test, and the method
                // returns the empty list without logging anything.
                if (searchParams is NotificationSearchDTO)
                {
                    try
                    {
                        int conditionCount = 0;
                        var DTO = searchParams as NotificationSearchDTO;
                        var q = new RdbQuery(typeof(Notification));

                        
                        // Each of the six ids below is a filter only when positive; zero or a
                        // negative value leaves that column unconstrained.
                        if (DTO.SendingInvGroupId > 0)
                        {
                            q.AddClause(NotificationDataRow.SendingInvGroupIdEntityColumn, EntityQueryOp.EQ, DTO.SendingInvGroupId);
                            conditionCount++;
                        }

                        if (DTO.ReceivingInvGroupId > 0)
                        {
                            q.AddClause(NotificationDataRow.ReceivingInvGroupIdEntityColumn, EntityQueryOp.EQ, DTO.ReceivingInvGroupId);
                            conditionCount++;
                        }

                        if (DTO.SendingWorkstationId > 0)
                        {
                            q.AddClause(NotificationDataRow.SendingWorkstationIdEntityColumn, EntityQueryOp.EQ, DTO.SendingWorkstationId);
                            conditionCount++;
                        }

                        if (DTO.ReceivingWorkstationId > 0)
                        {
                            q.AddClause(NotificationDataRow.ReceivingWorkstationIdEntityColumn, EntityQueryOp.EQ, DTO.ReceivingWorkstationId);
                            conditionCount++;
                        }

                        // SendingEmployeeId is matched against the SenderId column rather than a
                        // column named after the DTO field.
                        if (DTO.SendingEmployeeId > 0)
                        {
                            q.AddClause(NotificationDataRow.SenderIdEntityColumn, EntityQueryOp.EQ, DTO.SendingEmployeeId);
                            conditionCount++;
                        }

                        // ReceivingEmployeeId is matched against the ReceivingUserId column; for
                        // example, SendingInvGroupId 5 and ReceivingEmployeeId 9 yield the clauses
                        // SendingInvGroupId EQ 5 and ReceivingUserId EQ 9.
                        if (DTO.ReceivingEmployeeId > 0)
                        {
                            q.AddClause(NotificationDataRow.ReceivingUserIdEntityColumn, EntityQueryOp.EQ, DTO.ReceivingEmployeeId);
                            conditionCount++;
                        }


                        // When no id is positive, the query reaches PmUtilities with no clauses at
                        // all.
                        return PmUtilities.GetEntities<Notification>(manager, q, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Errors from building or running the query are logged here, and the empty
                        // list is returned.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Checks the connection before running the caller's query and returns an empty list if the
        /// manager is not connected.
        /// </summary>
        public EntityList<Notification> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Notification> ent = new EntityList<Notification>(); ;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return ent; }

            try
            {
                return PmUtilities.GetEntities<Notification>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return ent;
        }



        #endregion



        /// <summary>
        /// Returns the Notification with the given Id through PmUtilities.GetEntity; when
        /// disconnected it returns null without writing the "not connected" line the other methods
        /// log.
        /// </summary>
        public Notification GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Notification));
                    query.AddClause(NotificationDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<Notification>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Only GetPages is inside the try; an exception from the connection check or its log call
        /// propagates to the caller.
        /// </summary>
        public EntityList<Notification> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Notification>();
            }
            try
            {
                return PmUtilities.GetPages<Notification>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Notification>();
        }
    }
}
