/*
 * Runs the dbo.procGetProductIdByVendorBarcode stored procedure with a vendor id and a search
 * value from a procGetProductIdByVendorBarcodeSearchDTO, and returns the rows as
 * procGetProductIdByVendorBarcode entities. Only that DTO type triggers the call; a lost
 * connection, another DTO type, or an exception returns the empty list built first.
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

namespace EntityServices.Services
{

    public class procGetProductIdByVendorBarcodeService : IDisposable
    {
        public EntityList<procGetProductIdByVendorBarcode> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procGetProductIdByVendorBarcode> entityList = new EntityList<procGetProductIdByVendorBarcode>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.procGetProductIdByVendorBarcodeSearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procGetProductIdByVendorBarcodeSearchDTO;
                    var query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procGetProductIdByVendorBarcode", typeof(procGetProductIdByVendorBarcode));

                    // The parameter names must match those the procedure declares; the vendor id
                    // is sent as a 64-bit integer.
                    var parm2 = new RdbParameter("@VendorId", DbType.Int64) { Value = searchDTO.VendorId };
                    query.Parameters.Add(parm2);

                    // DbType.String sends the search value as a Unicode string parameter.
                    var parm3 = new RdbParameter("@SearchParam", DbType.String) { Value = searchDTO.SearchValue };
                    query.Parameters.Add(parm3);

                    // Read through PmUtilities.GetEntities with the caller's query strategy.
                    entityList = PmUtilities.GetEntities<procGetProductIdByVendorBarcode>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Empty; the class holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
