using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for executing procStoreBarcodeSearch stored procedure.
    /// </summary>
    public class procStoreBarcodeSearchService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.procStoreBarcodeSearchSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <param name="exCoreInfo">Passed argument that contains overriding information.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procStoreBarcodeSearch> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Starts empty so every exit returns a list and never null. exCoreInfo is read before
            // the try, so a null exCoreInfo throws to the caller instead of being logged.
            EntityList<procStoreBarcodeSearch> results = new EntityList<procStoreBarcodeSearch>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return results;
            }

            try
            {
                // Any other IDataTransmissionObject type skips the query and returns the empty
                // list.
                if (searchParams is EntityServices.DTO.procStoreBarcodeSearchSearchDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.procStoreBarcodeSearchSearchDTO input = searchParams as EntityServices.DTO.procStoreBarcodeSearchSearchDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procStoreBarcodeSearch", typeof(RT2_5.Models.procStoreBarcodeSearch));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@invGroupid", DbType.Int64) { Value = input.InvGroupId };
                    query.Parameters.Add(param1);

                    RdbParameter param2 = new RdbParameter("@Barcode", DbType.String) { Value = input.Barcode };
                    // Parameter names are sent exactly as written here and have to match the names
                    // the procedure declares.
                    query.Parameters.Add(param2);

                    // execute query
                    results = manager.GetEntities<RT2_5.Models.procStoreBarcodeSearch>(query);
                }

                return results;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. The caller gets the same empty list as when
                // nothing matches.
                logger.LogException(ex, exCoreInfo, false);
                return results;
            }
        }

        /// <summary>
        /// Used to build a list of barcodes to try. Made public to make testing easier.
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="logger"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public List<string> BuildListOfSearchBarcodes(string barcode, ILoggingService logger, string loggingLevel)
        {
            // The unchanged barcode is always first, even when it is null or empty.
            List<string> listOfBarcodes = new List<string>() { barcode };
            try
            {
                // Adds the barcode without its first character, then without its last, then
                // without both. For example, "012345" gives "12345", "01234", "1234".
                listOfBarcodes.Add(barcode.Substring(1));
                listOfBarcodes.Add(barcode.Substring(0, barcode.Length - 1));
                listOfBarcodes.Add(barcode.Substring(1, barcode.Length - 2));
            }
            catch (Exception ex)
            {
                // A throw stops the additions after it. Null yields only [null], "" yields only
                // [""], and "A" yields "A", "", "" because the third Substring gets length -1.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "BuildListOfSearchBarcodes");
            }
            return listOfBarcodes;
        }
    }
}
