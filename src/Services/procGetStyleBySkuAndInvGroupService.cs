/*
 * Runs dbo.procGetStyleBySkuAndInvGroup with an Int64 inventory group id and a string sku,
 * returning the rows as procGetStyleBySkuAndInvGroup entities. Logging settings come from an
 * ExCoreInfo object instead of a bare level string. Its LoggingLevel feeds the connection check,
 * and the whole object is passed to LogException.
 */
using System;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class procGetStyleBySkuAndInvGroupService : IDisposable
    {
        #region IDispose
        public void Dispose() { }
        #endregion

        public EntityList<RT2_5.Models.procGetStyleBySkuAndInvGroup> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<RT2_5.Models.procGetStyleBySkuAndInvGroup> results = new EntityList<RT2_5.Models.procGetStyleBySkuAndInvGroup>();

            // Reads exCoreInfo.LoggingLevel outside the try block, so a null exCoreInfo throws to
            // the caller instead of being logged.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel); return results; }
            try
            {
                if (searchParams is EntityServices.DTO.procGetStyleBySkuAndInvGroupSearchDTO)
                {
                    EntityServices.DTO.procGetStyleBySkuAndInvGroupSearchDTO myParams = searchParams as EntityServices.DTO.procGetStyleBySkuAndInvGroupSearchDTO;
                    StoredProcRdbQuery q = new StoredProcRdbQuery("dbo", "procGetStyleBySkuAndInvGroup", typeof(RT2_5.Models.procGetStyleBySkuAndInvGroup));


                    // Parameters
                    q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@invGroupId", DbType.Int64) { Value = myParams.InvGroupId });
                    // The sku goes through as a string unchanged. An empty or null sku is not
                    // rejected here.
                    q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@sku", DbType.String) { Value = myParams.Sku });

                    // Queries through the manager's own GetEntities with only the query, rather
                    // than PmUtilities.GetEntities, so this call passes no query strategy.
                    results = manager.GetEntities<procGetStyleBySkuAndInvGroup>(q);




                }
            }
            catch (Exception ex) { logger.LogException(ex, exCoreInfo, false); }
            return results;
        }
    }
}
