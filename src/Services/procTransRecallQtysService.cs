using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Data;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for executing procTransRecallQtys stored procedure.
    /// </summary>
    public class procTransRecallQtysService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.procTransRecallQtysSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procTransRecallQtys> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // exCoreInfo is read before the try, so a null exCoreInfo throws to the caller instead
            // of being logged.
            EntityList<procTransRecallQtys> results = new EntityList<procTransRecallQtys>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type skips the query and returns the empty list.
                if (searchParams is EntityServices.DTO.procTransRecallQtysSearchDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.procTransRecallQtysSearchDTO input = searchParams as EntityServices.DTO.procTransRecallQtysSearchDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procTransRecallQtys", typeof(RT2_5.Models.procTransRecallQtys));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@pInvGroupId", DbType.Int64) { Value = input.InvGroupId };
                    // The inventory group and transaction id both go out as Int64; neither is
                    // range-checked here.
                    query.Parameters.Add(param1);

                    RdbParameter param2 = new RdbParameter("@pTransactionId", DbType.Int64) { Value = input.TransactionId };
                    query.Parameters.Add(param2);

                    // execute query
                    results = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.procTransRecallQtys>(manager, query, strategy, 1);
                }

                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged with the full exCoreInfo. Callers get the same empty
                // list as for a transaction with no rows.
                logger.LogException(ex, exCoreInfo, false);
                return results;
            }
        }
    }
}
