/*
 * Fetches open-to-buy rows for one company by running dbo.procOpenToBuyData with the company code
 * held in exCoreInfo. GetOpenToBuyData checks the manager's connection, adds the single company
 * parameter, and loads entities through PmUtilities with the given query strategy. exCoreInfo
 * supplies the logging level and logging context as well as the company code.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class procOpenToBuyDataService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procOpenToBuyData> GetOpenToBuyData
        (
            PersistenceManager manager
            , ILoggingService logger
            , QueryStrategy queryStrategy
            , ExCoreInfo exCoreInfo
        )
        {
            var retVal = new EntityList<procOpenToBuyData>();

            // This IsConnected overload takes the whole exCoreInfo rather than just its logging
            // level.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo))
            {
                logger.LogInfo("Persistence Manager is not connected!",exCoreInfo.LoggingLevel);
                return retVal;
            }
                
            try
            {
                
                var qry = new StoredProcRdbQuery("dbo", "procOpenToBuyData", typeof(procOpenToBuyData));

                // The company code is the only filter, typed as Int64.
                RdbParameter ps = new RdbParameter("@pCompanyCode", DbType.Int64)
                {
                    Value = exCoreInfo.CompanyCode
                };

                qry.Parameters.Add(ps);

                retVal = PmUtilities.GetEntities<procOpenToBuyData>(manager, qry, queryStrategy);

            }
            catch (Exception ex)
            {
                // Failures are logged with exCoreInfo and the method name, then swallowed, so the
                // caller gets the empty list.
                logger.LogException(ex, exCoreInfo, false, "GetOpenToBuyData");
            }

            return retVal;
            
        }
    }
}
