/*
 * Fetches stock-versus-sales comparison rows for one company code and a date range by calling a
 * stored procedure. A disconnected manager, a DTO of the wrong type or a caught exception all end
 * in an empty list, and the exception is logged. The class holds no state.
 */
using DevExpress.XtraEditors;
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
using System.Data.SqlClient;

namespace EntityServices.Services
{
    /// <summary>
    /// Implements only IDisposable and offers just the one SearchBy method.
    /// </summary>
    public class procStockSalesComparisonDataService : IDisposable
    {
        public void Dispose()
        {
        }

 
        /// <summary>
        /// The result list is created first so that every exit path has a list to return.
        /// </summary>
        public EntityList<procStockSalesComparisonData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<procStockSalesComparisonData>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procStockSalesComparisonDataSearchDTO)
                {
                    var sp = searchParams as procStockSalesComparisonDataSearchDTO;

                    var procQuery = new StoredProcRdbQuery("dbo", "procStockSalesComparisonData", typeof(procStockSalesComparisonData));

                    // CompanyCode is sent as a 64-bit integer.
                    var parameter1 = new RdbParameter("@pCompanyCode", DbType.Int64);
                    parameter1.Value = sp.CompanyCode;
                    procQuery.Parameters.Add(parameter1);

                    // StartDate and EndDate are passed through as DateTime values with no
                    // formatting or trimming.
                    var parameter2 = new RdbParameter("@pStartDate", DbType.DateTime);
                    parameter2.Value = sp.StartDate;
                    procQuery.Parameters.Add(parameter2);

                    var parameter3 = new RdbParameter("@EndDate", DbType.DateTime);
                    parameter3.Value = sp.EndDate;
                    procQuery.Parameters.Add(parameter3);

                    // The query goes through PmUtilities with strategy and a fourth argument of 1,
                    // not through manager.GetEntities.
                    results = EntityServices.Utilities.PmUtilities.GetEntities<procStockSalesComparisonData>(manager, procQuery, strategy, 1);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged, and results is still empty because it was never
                // reassigned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }
    }
}
