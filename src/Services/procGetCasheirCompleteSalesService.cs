/*
 * Runs the dbo.procGetCashierCompletedSales stored procedure for one cashier over a date range
 * taken from a procGetCashierCompletedSalesSearchDTO, and returns the rows as
 * procGetCashierCompletedSales entities. Logging takes its level from ExCoreInfo, and an exception
 * is handed to the logger together with that object, leaving the returned list empty.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using IdeaBlade.Rdb;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{

    public class procGetCasheirCompleteSalesService : IDisposable
    {
        public EntityList<procGetCashierCompletedSales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetCashierCompletedSales> entityList = new EntityList<procGetCashierCompletedSales>();

            // exCoreInfo must not be null, because its LoggingLevel is read here, before the try
            // block.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.procGetCashierCompletedSalesSearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procGetCashierCompletedSalesSearchDTO;
                    var query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procGetCashierCompletedSales", typeof(procGetCashierCompletedSales));

                    // The cashier is sent as a 64-bit integer and the start and end dates as
                    // DateTime values; the dates are passed as given, with no check that the start
                    // comes before the end.
                    var p1 = new RdbParameter("@pCashier", DbType.Int64) { Value = searchDTO.Cashier };
                    var p2 = new RdbParameter("@pBeginningDateRange", DbType.DateTime) { Value = searchDTO.QueryStartDate };
                    var p3 = new RdbParameter("@pEndingDateRange", DbType.DateTime) { Value = searchDTO.QueryEndDate };

                    query.Parameters.Add(p1);
                    query.Parameters.Add(p2);
                    query.Parameters.Add(p3);

                    // Calls the manager directly rather than going through PmUtilities.
                    entityList = manager.GetEntities<procGetCashierCompletedSales>(query);
                }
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
