/*
 * Returns procQbUnsyncedAr rows for a date window by running dbo.procQbUnsyncedAr with a start
 * date and an end date. SearchBy checks the connection, then requires searchParams to be a
 * procQbUnsyncedArSearchDTO before it builds the query. Entities load through PmUtilities with the
 * caller's strategy. The method returns an empty list when it is not connected, when the parameter
 * type is wrong, or after a logged exception.
 */
using System;
using System.Data;
using System.Data.Common;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    public class procQbUnsyncedArService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procQbUnsyncedAr> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procQbUnsyncedAr>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // A null or differently typed searchParams skips the query; nothing is logged for
                // this case.
                if (searchParams is DTO.procQbUnsyncedArSearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procQbUnsyncedArSearchDTO;
                    var qry = new StoredProcRdbQuery("dbo", "procQbUnsyncedAr", typeof(procQbUnsyncedAr));

                    // DateStart and DateEnd are passed as DateTime parameters exactly as the DTO
                    // holds them; this code does not check their order.
                    RdbParameter ps1 = new RdbParameter("@dateStart", DbType.DateTime);
                    ps1.Value = analysisSearchParams.DateStart;
                    qry.Parameters.Add(ps1);

                    RdbParameter ps2 = new RdbParameter("@dateEnd", DbType.DateTime);
                    ps2.Value = analysisSearchParams.DateEnd;
                    qry.Parameters.Add(ps2);

                    // The strategy passed by the caller reaches the fetch through PmUtilities.
                    retVal = PmUtilities.GetEntities<procQbUnsyncedAr>(manager, qry, strategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with empty context and swallowed, so an error surfaces to the caller only
                // as an empty list.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
