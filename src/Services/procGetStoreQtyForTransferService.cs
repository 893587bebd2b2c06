/*
 * Runs dbo.procGetStoreQtyForTransfer for one inventory group and one product, both sent as Int64.
 * It returns the rows as procGetStoreQtyForTransfer entities. SearchBy checks the manager's
 * connection first and then requires a procGetStoreQtyForTransferSearchDTO. Any failure returns an
 * empty list rather than throwing.
 */
using System;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procGetStoreQtyForTransferService : IDisposable
    {
        #region IDispose
        public void Dispose() { }
        #endregion

        public EntityList<RT2_5.Models.procGetStoreQtyForTransfer> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The empty starting list is what the caller receives after a failed connection check,
            // a type mismatch or an exception.
            EntityList<RT2_5.Models.procGetStoreQtyForTransfer> results = new EntityList<RT2_5.Models.procGetStoreQtyForTransfer>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return results;
            }
            try
            {
                // A null or differently typed search object skips the query silently and returns
                // the empty list, with nothing logged.
                if (searchParams is EntityServices.DTO.procGetStoreQtyForTransferSearchDTO)
                {
                    EntityServices.DTO.procGetStoreQtyForTransferSearchDTO myParams = searchParams as EntityServices.DTO.procGetStoreQtyForTransferSearchDTO;
                    StoredProcRdbQuery q = new StoredProcRdbQuery("dbo", "procGetStoreQtyForTransfer", typeof(RT2_5.Models.procGetStoreQtyForTransfer));


                                        // Parameters
                                        q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pInvGroupId", DbType.Int64) { Value = myParams.InvGroupId });
// Both ids are passed exactly as the DTO holds them. Nothing here checks that either id is
// positive or set.
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pProductId", DbType.Int64) { Value = myParams.ProductId });

                    results = PmUtilities.GetEntities<RT2_5.Models.procGetStoreQtyForTransfer>(manager, q, strategy, 1);


                                    }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            // Exceptions are logged in the catch above and are not rethrown to the caller.
            return results;
        }
    }
}
