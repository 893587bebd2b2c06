/*
 * Runs dbo.procReceivingQtyChangesIdentify for a date range and returns
 * procReceivingQtyChangesIdentify entities. SearchBy checks the connection and confirms that
 * searchParams is a procReceivingQtyChangesIdentifySearchDTO. It adds start and end dates as
 * DateTime parameters and calls the manager's GetEntities directly. Exceptions are logged and
 * swallowed, so callers receive an empty list on any failure path.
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
    public class procReceivingQtyChangesIdentifyService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procReceivingQtyChangesIdentify> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procReceivingQtyChangesIdentify>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // Any other DTO type, or null, returns the empty list without running the
                // procedure or logging.
                if (searchParams is DTO.procReceivingQtyChangesIdentifySearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procReceivingQtyChangesIdentifySearchDTO;
                    var qry = new StoredProcRdbQuery("dbo", "procReceivingQtyChangesIdentify", typeof(procReceivingQtyChangesIdentify));

                    // The date bounds come straight from the DTO, and their order is not checked
                    // here.
                    RdbParameter ps1 = new RdbParameter("@dateStart", DbType.DateTime);
                    ps1.Value = analysisSearchParams.DateStart;
                    qry.Parameters.Add(ps1);

                    RdbParameter ps2 = new RdbParameter("@dateEnd", DbType.DateTime);
                    ps2.Value = analysisSearchParams.DateEnd;
                    qry.Parameters.Add(ps2);

                    // This call goes to the manager directly rather than through PmUtilities, so
                    // the strategy parameter goes unused.
                    retVal = manager.GetEntities<procReceivingQtyChangesIdentify>(qry);
                }

            }
            catch (Exception ex)
            {
                // Logged with blank context and not rethrown; retVal stays the initial empty list
                // if the fetch threw.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
