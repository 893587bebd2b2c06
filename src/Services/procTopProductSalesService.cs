/*
 * Runs the dbo.procTopProductSales stored procedure with a company code, a date range, a row limit
 * and a transaction status, and returns the rows as procTopProductSales entities. Only SearchBy
 * queries the database. It needs a connected PersistenceManager and a
 * procTopProductSalesSearchDTO, and it returns an empty list when either is missing or when the
 * query throws.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procTopProductSalesService : IPersistenceService<procTopProductSales>, IDisposable
    {
        #region IDisposable

        /// <summary>
        /// The class holds no fields, so this has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion IDisposable


        #region IPersistenceService<procTopProductSales> Members

        public procTopProductSales GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTopProductSales> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Both return points hand back this list, so callers receive an empty list, not null,
            // whenever no query result replaces it.
            var procTopProductSalesList = new EntityList<procTopProductSales>();

            // This check runs before the try; an exception here or from LogInfo is not caught by
            // this method.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return procTopProductSalesList;
            }

            try
            {
                // Any other DTO type, or null, skips the query without logging and falls through
                // to the empty result.
                if (searchParams is procTopProductSalesSearchDTO)
                {
                    var sparams = (searchParams as procTopProductSalesSearchDTO);

                    // The third argument is the entity type that the procedure's result rows are
                    // materialized as.
                    var storedProcQuery = new StoredProcRdbQuery("dbo", "procTopProductSales", typeof(RT2_5.Models.procTopProductSales));

                    // This is the only parameter in this file sent as Int64; the row limit further
                    // down is Int32.
                    var rdbCompanyCodeParameter = new RdbParameter("@pCompanyCode", DbType.Int64);
                    rdbCompanyCodeParameter.Value = sparams.CompanyCode;
                    storedProcQuery.Parameters.Add(rdbCompanyCodeParameter);

                    var rdbStartDateParameter = new RdbParameter("@pStartDate", System.Data.DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or parses it.
                    rdbStartDateParameter.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    storedProcQuery.Parameters.Add(rdbStartDateParameter);

                    var rdbEndDateParameter = new RdbParameter("@pEndDate", System.Data.DbType.DateTime);
                    rdbEndDateParameter.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    storedProcQuery.Parameters.Add(rdbEndDateParameter);

                    var rdbTopParameter = new RdbParameter("@pTop", DbType.Int32);
                    rdbTopParameter.Value = sparams.Top;
                    storedProcQuery.Parameters.Add(rdbTopParameter);

                    // Sent as AnsiString, that is, non-Unicode text.
                    var rdbTransactionStatusParameter = new RdbParameter("@pTransactionStatus", System.Data.DbType.AnsiString);
                    rdbTransactionStatusParameter.Value = sparams.TransactionStatus;
                    storedProcQuery.Parameters.Add(rdbTransactionStatusParameter);


                    // If GetEntities throws, this assignment never happens and the empty list from
                    // the start is what gets returned.
                    procTopProductSalesList = manager.GetEntities<procTopProductSales>(storedProcQuery);
                }

            }
            catch (Exception exception)
            {
                // The exception is swallowed after logging, with empty strings for the three text
                // arguments.
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return procTopProductSalesList;
        }

        public EntityList<procTopProductSales> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTopProductSales> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }
        #endregion IPersistenceService<procTopProductSales> Members
    }
}
