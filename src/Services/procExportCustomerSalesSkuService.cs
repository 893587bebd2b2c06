/*
 * Runs dbo.procExportCustomerSalesBySkuExtDateRange for one company over a start and end date and
 * returns its rows as entities of that name. Logging settings come from an ExCoreInfo object
 * instead of a bare level string, and the same object is passed to the logger when an exception is
 * caught.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procExportCustomerSalesSkuService : IDisposable
    {
        public void Dispose() { }

        /// <summary>
        /// exCoreInfo is read before the try block, so a null value throws a NullReferenceException
        /// to the caller instead of producing an empty list. A DTO other than
        /// procExportCustomerSalesSearchDTO, a disconnected manager or a query exception each
        /// produce the empty list.
        /// </summary>
        public EntityList<RT2_5.Models.procExportCustomerSalesBySkuExtDateRange> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entities = new EntityList<procExportCustomerSalesBySkuExtDateRange>();

            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procExportCustomerSalesSearchDTO)
                {
                    var castedSearchParams = searchParams as procExportCustomerSalesSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procExportCustomerSalesBySkuExtDateRange", typeof(procExportCustomerSalesBySkuExtDateRange));
                    sQ.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = castedSearchParams.CompanyCode });
                    // Both dates are bound as DbType.DateTime exactly as given; nothing here
                    // checks that StartDate comes before EndDate.
                    sQ.Parameters.Add(new RdbParameter("@pStartDate", DbType.DateTime) { Value = castedSearchParams.StartDate });
                    sQ.Parameters.Add(new RdbParameter("@pEndDate", DbType.DateTime) { Value = castedSearchParams.EndDate });

                    entities = PmUtilities.GetEntities<procExportCustomerSalesBySkuExtDateRange>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // Uses the logger overload that takes the whole ExCoreInfo, and the exception is
                // not rethrown.
                logger.LogException(ex, exCoreInfo, false);
            }

            return entities;
        }
    }
}
