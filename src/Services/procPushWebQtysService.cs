/*
 * Runs dbo.procPushWebQtys for an inventory group and a set of quantity ids and returns
 * procPushWebQtys entities. SearchBy checks the connection using the logging level from exCoreInfo
 * and confirms the DTO type. It builds two parameters and calls the manager's GetEntities directly
 * rather than going through PmUtilities. Errors are logged with exCoreInfo and swallowed, leaving
 * the empty list.
 */
using System;
using System.Data;
using System.Data.Common;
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
    public class procPushWebQtysService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procPushWebQtys> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , ExCoreInfo exCoreInfo
        )
        {
            var retVal = new EntityList<procPushWebQtys>();

            // exCoreInfo is dereferenced before the try block, so a null exCoreInfo throws to the
            // caller instead of being logged.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",exCoreInfo.LoggingLevel);
                return retVal;
            }
                

            try
            {
                // Only a procPushWebQtysSearchDTO triggers the query; anything else returns the
                // empty list quietly.
                if (searchParams is DTO.procPushWebQtysSearchDTO)
                {
                    var procInventorySearchParams = searchParams as DTO.procPushWebQtysSearchDTO;

                    var qry = new StoredProcRdbQuery("dbo", "procPushWebQtys", typeof(procPushWebQtys));

                    RdbParameter ps1 = new RdbParameter("@invGroupId", DbType.Int64);
                    ps1.Value = procInventorySearchParams.InvGroupId;
                    qry.Parameters.Add(ps1);

                    // InvStoreQtyIds goes to the procedure as one string parameter; any splitting
                    // of it is left to the procedure.
                    RdbParameter ps2 = new RdbParameter("@invStoreQtyIds", DbType.String);
                    ps2.Value = procInventorySearchParams.InvStoreQtyIds;
                    qry.Parameters.Add(ps2);

                    // The manager is called directly here, so the strategy argument plays no part
                    // in this fetch.
                    retVal = manager.GetEntities<procPushWebQtys>(qry);
                }

            }
            catch (Exception ex)
            {
                // Logged with exCoreInfo and the method name, then swallowed.
                logger.LogException(ex, exCoreInfo, false, methodName: "SearchBy");
            }

            return retVal;
            
        }
    }

}
