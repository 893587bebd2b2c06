/*
 * Runs dbo.procCheckNewNotifications for a user, inventory group and workstation, and returns the
 * matching procCheckNewNotifications entities. SearchBy uses the same path as the other
 * stored-procedure services: connection check, DTO type test, then the query. It adds a retry:
 * when PmUtilities classes a failure as retryable, the method calls itself again while the DTO's
 * RetryCount is above zero.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using System;
using System.Data;
using System.Transactions;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procCheckNewNotificationsService : IDisposable
    {
        #region Public Methods

        public void Dispose()
        {
        }

        public EntityList<RT2_5.Models.procCheckNewNotifications> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.procCheckNewNotifications>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is procCheckNewNotificationsSearchDTO)
                {
                    var filter = searchParams as procCheckNewNotificationsSearchDTO;

                    // create a query to call the stored procedure
                    var query = new StoredProcRdbQuery("dbo", "procCheckNewNotifications", typeof(RT2_5.Models.procCheckNewNotifications));

                    // add stored procedure parameters
                    query.Parameters.Add(new RdbParameter("@userId", DbType.Int64) { Value = filter.UserId });
                    query.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = filter.InvGroupId });
                    // The DTO's WorkstationId fills @wkstId, and all three ids are sent as Int64.
                    query.Parameters.Add(new RdbParameter("@wkstId", DbType.Int64) { Value = filter.WorkstationId });

                    // execute the query and return the results
                    entityList = PmUtilities.GetEntities<RT2_5.Models.procCheckNewNotifications>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex: ex, loggingLevel: loggingLevel);

                // Only errors that PmUtilities classes as retryable lead to another attempt. Any
                // other error leaves the empty list in place.
                if (PmUtilities.IsRetryPersistenceServerError(ex))
                {
                    if (searchParams is procCheckNewNotificationsSearchDTO)
                    {
                        var filter = searchParams as procCheckNewNotificationsSearchDTO;

                        if (filter.RetryCount > 0)
                        {
                            // The count is decremented on the caller's own DTO, so one budget is
                            // shared across the recursion, and the caller sees the reduced value
                            // afterwards. For example, with RetryCount 2 the retries run at 1 and
                            // then 0, and then stop: three attempts in all.
                            filter.RetryCount--;
                            // The retry repeats the whole method, including the connection check,
                            // and its result, which may be empty, replaces the list.
                            entityList = SearchBy(manager, filter, logger, strategy, loggingLevel);
                        }
                    }
                }
            }

            return entityList;
        }

        #endregion
    }
}
