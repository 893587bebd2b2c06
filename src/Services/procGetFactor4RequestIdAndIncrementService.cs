/*
 * Runs the dbo.procGetFactor4RequestIdAndIncrement stored procedure and returns its rows as
 * procGetFactor4RequestIdAndIncrement entities. SearchBy takes no search DTO, so nothing the
 * caller passes shapes the call. A lost connection or an exception gives the empty list.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System.Data;
using IdeaBlade.Rdb;

namespace EntityServices.Services
{
    public class procGetFactor4RequestIdAndIncrementService : IDisposable
    {
        public EntityList<procGetFactor4RequestIdAndIncrement> SearchBy(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetFactor4RequestIdAndIncrement> entityList = new EntityList<procGetFactor4RequestIdAndIncrement>();

            // exCoreInfo must not be null, because its LoggingLevel is read here, outside the try
            // block.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entityList;
            }

            try
            {
                var query = new StoredProcRdbQuery("dbo", "procGetFactor4RequestIdAndIncrement", typeof(procGetFactor4RequestIdAndIncrement));

                // The @companyCode parameter is set to zero on every call rather than taken from
                // the caller.
                var parm = new RdbParameter("@companyCode", DbType.Int64) { Value = 0 };
                query.Parameters.Add(parm);

                // Calls the manager directly, not through PmUtilities; an exception leaves the
                // list empty.
                entityList = manager.GetEntities<procGetFactor4RequestIdAndIncrement>( query);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return entityList;
        }

        public void Dispose()
        {
        }
    }
}
