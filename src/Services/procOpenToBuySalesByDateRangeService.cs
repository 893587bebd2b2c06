/*
 * Returns open-to-buy sales rows for a company and a date range by running
 * dbo.procOpenToBuySalesByDateRange. SearchBy accepts a general IDataTransmissionObject and runs
 * the query only when it is a procOTBSalesByDateSearchDTO. It takes company code, start date and
 * end date from that DTO and loads entities through PmUtilities with the caller's strategy. Every
 * other case ends with the empty list: no connection, another parameter type, or an exception,
 * which is logged.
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
    public class procOpenToBuySalesByDateRangeService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procOpenToBuySalesByDateRange> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy queryStrategy
            , ExCoreInfo exCoreInfo
        )
        {
            var retVal = new EntityList<procOpenToBuySalesByDateRange>();

            // exCoreInfo.LoggingLevel is read before the try block, so exCoreInfo must not be null
            // or the exception reaches the caller unlogged.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",exCoreInfo.LoggingLevel);
                return retVal;
            }
                

            try
            {
                
                // A null searchParams or any other DTO type skips the query, and the empty list is
                // returned without anything being logged.
                if (searchParams is DTO.procOTBSalesByDateSearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procOTBSalesByDateSearchDTO;

                    var qry = new StoredProcRdbQuery("dbo", "procOpenToBuySalesByDateRange", typeof(procOpenToBuySalesByDateRange));

                    RdbParameter ps1 = new RdbParameter("@pCompanyCode", DbType.Int64);
                    ps1.Value = analysisSearchParams.CompanyCode;
                    qry.Parameters.Add(ps1);

                    // Start and end dates go to the procedure as given; nothing here checks that
                    // start comes before end.
                    RdbParameter ps2 = new RdbParameter("@pStartDate", DbType.DateTime);
                    ps2.Value = analysisSearchParams.StartDate;
                    qry.Parameters.Add(ps2);

                    RdbParameter ps3 = new RdbParameter("@pEndDate", DbType.DateTime);
                    ps3.Value = analysisSearchParams.EndDate;
                    qry.Parameters.Add(ps3);

                    retVal = PmUtilities.GetEntities<procOpenToBuySalesByDateRange>(manager, qry, queryStrategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with exCoreInfo and the method name, then swallowed; retVal keeps
                // whatever it held before the failure.
                logger.LogException(ex, exCoreInfo, false, methodName: "SearchBy");
            }

            return retVal;
            
        }
    }
}
