/*
 * Passes a company code and a vendor id from a procGetStylesByVendorSearchDTO to the
 * dbo.procGetStylesByVendor stored procedure and returns its rows as procGetStylesByVendor
 * entities. SearchBy follows the same guard, type-test and query order as the other procedure
 * services here. Dispose does nothing.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procGetStylesByVendorService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procGetStylesByVendor> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default that every non-success path returns.
            EntityList<procGetStylesByVendor> el = new EntityList<procGetStylesByVendor>();

            // Disconnected managers are logged at info level and short-circuit before any query is
            // built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // A null argument or a mismatched DTO type leaves el empty, and nothing is logged.
                if (searchParams is procGetStylesByVendorSearchDTO)
                {
                    procGetStylesByVendorSearchDTO parms = searchParams as procGetStylesByVendorSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetStylesByVendor", typeof(procGetStylesByVendor));

                    // Both inputs are sent as Int64, the company code first and the vendor id
                    // second.
                    RdbParameter paraCompanyCode = new RdbParameter("@pCompanyCode", DbType.Int64);
                    RdbParameter paraVendorId = new RdbParameter("@pVendorId", DbType.Int64);

                    paraCompanyCode.Value = parms.CompanyCode;
                    query.Parameters.Add(paraCompanyCode);

                    paraVendorId.Value = parms.VendorId;
                    query.Parameters.Add(paraVendorId);

                    // An exception here is caught below and logged, and the empty default is
                    // returned.
                    el = PmUtilities.GetEntities<procGetStylesByVendor>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
