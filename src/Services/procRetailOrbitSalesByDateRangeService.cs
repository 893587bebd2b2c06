/*
 * Runs the dbo.procRetailOrbitSalesByDateRange stored procedure and returns its rows as
 * procRetailOrbitSalesByDateRange entities. Its inputs come from a
 * procTransDiscGrpByStoreDeptSearchDTO: company code, transaction status and type, and a start and
 * end date. The order is connection guard, DTO type test, parameter building, then the query. Each
 * failure path leaves the caller with an empty list.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procRetailOrbitSalesByDateRangeService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procRetailOrbitSalesByDateRange> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default that every early exit and the catch block return.
            EntityList<procRetailOrbitSalesByDateRange> el = new EntityList<procRetailOrbitSalesByDateRange>();

            // A disconnected manager is logged at info level and answered with the empty list
            // before any query is built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // Only a procTransDiscGrpByStoreDeptSearchDTO is accepted; null or any other type,
                // including other search DTOs, returns the empty list with nothing logged.
                if (searchParams is procTransDiscGrpByStoreDeptSearchDTO)
                {
                    procTransDiscGrpByStoreDeptSearchDTO parms = searchParams as procTransDiscGrpByStoreDeptSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procRetailOrbitSalesByDateRange", typeof(procRetailOrbitSalesByDateRange));

                    // The company code is the only numeric input and is sent as Int64.
                    RdbParameter paraCompanyCode = new RdbParameter("@pCompanyCode", DbType.Int64);
                    paraCompanyCode.Value = parms.CompanyCode;
                    query.Parameters.Add(paraCompanyCode);

                    // Transaction status and transaction type are both sent as strings, copied
                    // unchanged from the DTO.
                    RdbParameter paraTransactionStatus = new RdbParameter("@pTransactionStatus", DbType.String);
                    paraTransactionStatus.Value = parms.TransactionStatus;
                    query.Parameters.Add(paraTransactionStatus);

                    RdbParameter paraTransactionType = new RdbParameter("@pTransactionType", DbType.String);
                    paraTransactionType.Value = parms.TransactionType;
                    query.Parameters.Add(paraTransactionType);

                    // The start and end dates are sent as DateTime with no check here that the
                    // range is ordered.
                    RdbParameter paraStartDate = new RdbParameter("@pStartDate", DbType.DateTime);
                    paraStartDate.Value = parms.StartDate;
                    query.Parameters.Add(paraStartDate);

                    RdbParameter paraEndDate = new RdbParameter("@pEndDate", DbType.DateTime);
                    paraEndDate.Value = parms.EndDate;
                    query.Parameters.Add(paraEndDate);

                    // Runs through PmUtilities.GetEntities with the caller's strategy; if it
                    // throws, the catch logs the exception and the empty default stands.
                    el = PmUtilities.GetEntities<procRetailOrbitSalesByDateRange>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
