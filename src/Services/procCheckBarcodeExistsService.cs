/*
 * Passes a company code and a barcode from a procCheckBarcodeExistsSearchDTO to the
 * dbo.procCheckBarcodeExists stored procedure and returns the rows it yields as
 * procCheckBarcodeExists entities. SearchBy is the only entry point, and Dispose holds no state. A
 * disconnected manager, an argument of another type, or an exception from the query each yield an
 * empty list.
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
    public class procCheckBarcodeExistsService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procCheckBarcodeExists> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every early exit below returns a non-null list; it is replaced only
            // when the query call completes.
            EntityList<procCheckBarcodeExists> el = new EntityList<procCheckBarcodeExists>();

            // The connection is checked before any query is built; when it fails, the method logs
            // at info level and returns without reaching the database.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // A null searchParams, or any other DTO type, fails this test and falls through to
                // return the empty list without logging anything.
                if (searchParams is procCheckBarcodeExistsSearchDTO)
                {
                    procCheckBarcodeExistsSearchDTO parms = searchParams as procCheckBarcodeExistsSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procCheckBarcodeExists", typeof(procCheckBarcodeExists));

                    // The company code is sent as Int64 and the barcode as String, each copied
                    // straight from the DTO with no validation here.
                    RdbParameter paraCompanyCode = new RdbParameter("@pCompanyCode", DbType.Int64);
                    paraCompanyCode.Value = parms.CompanyCode;
                    query.Parameters.Add(paraCompanyCode);

                    RdbParameter paraBarCode = new RdbParameter("@pBarcode", DbType.String);
                    paraBarCode.Value = parms.Barcode;
                    query.Parameters.Add(paraBarCode);

                    el = PmUtilities.GetEntities<procCheckBarcodeExists>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
