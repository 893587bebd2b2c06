/*
 * Passes a company code, product id and price level from a procGetPriceLevelSearchDTO to the
 * dbo.procGetPriceLevel stored procedure and returns the rows it yields as procGetPriceLevel
 * entities. The flow is a connection check, a DTO type test, parameter building, then the query.
 * Any failure along the way leaves the caller with an empty list, never null.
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
    public class procGetPriceLevelsService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procGetPriceLevel> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Default result; it stays empty unless the query assignment below completes.
            EntityList<procGetPriceLevel> el = new EntityList<procGetPriceLevel>();

            // Guard before any database work; a disconnected manager is logged at info level and
            // answered with the empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // A null argument or a DTO of another type skips the query silently, so the empty
                // list comes back with nothing logged.
                if (searchParams is procGetPriceLevelSearchDTO)
                {
                    procGetPriceLevelSearchDTO parms = searchParams as procGetPriceLevelSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetPriceLevel", typeof(procGetPriceLevel));

                    // All three parameters are created first and then filled and added one by one:
                    // company code and product id as Int64, price level as Int32.
                    RdbParameter paraCompanyCode = new RdbParameter("@pCompanyCode", DbType.Int64);
                    RdbParameter paraProductId = new RdbParameter("@pProductId", DbType.Int64);
                    RdbParameter paraPriceLevel = new RdbParameter("@pPriceLevel", DbType.Int32);

                    paraCompanyCode.Value = parms.CompanyCode;
                    query.Parameters.Add(paraCompanyCode);

                    paraProductId.Value = parms.ProductId;
                    query.Parameters.Add(paraProductId);

                    paraPriceLevel.Value = parms.PriceLevel;
                    query.Parameters.Add(paraPriceLevel);

                    // Runs through PmUtilities.GetEntities with the caller's strategy; if it
                    // throws, the catch logs the exception and el keeps the empty list assigned
                    // above.
                    el = PmUtilities.GetEntities<procGetPriceLevel>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
