/*
 * Runs the dbo.procCurrentYearSalesTotal stored procedure, filtered by a transaction status from a
 * procCurrentYearSalesTotalSearchDTO, and returns the rows as procCurrentYearSalesTotal entities.
 * Instead of a logging-level string, it takes an ExCoreInfo: it reads the logging level from that
 * object and passes the whole object to LogException.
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
    public class procCurrentYearSalesTotalService : IDisposable
    {
        public EntityList<procCurrentYearSalesTotal> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procCurrentYearSalesTotal> entityList = new EntityList<procCurrentYearSalesTotal>();

            // exCoreInfo must not be null, because its LoggingLevel is read here, outside the try
            // block; when not connected, the method returns the empty list without looking at
            // searchParams.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.procCurrentYearSalesTotalSearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procCurrentYearSalesTotalSearchDTO;
                    var query = new StoredProcRdbQuery("dbo", "procCurrentYearSalesTotal", typeof(procCurrentYearSalesTotal));

                    // AnsiString sends the status as a non-Unicode string parameter.
                    var parm = new RdbParameter("@pTransactionStatus", DbType.AnsiString) { Value = searchDTO.TransactionStatus };
                    query.Parameters.Add(parm);

                    // Calls the manager directly with the caller's strategy, instead of going
                    // through PmUtilities.
                    entityList = manager.GetEntities<procCurrentYearSalesTotal>(query, strategy);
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
