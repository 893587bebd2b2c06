/*
 * Wraps the dbo.GetPriceLevelFormula stored procedure behind the IPersistenceService contract.
 * SearchBy builds the procedure call from a GetPriceLevelFormulaSearchDTO. ToEntityList and
 * ToEntityListPaged instead run a query the caller has already built, through PmUtilities. Each
 * list method checks the manager connection first. When disconnected, or after a logged exception,
 * it returns an empty list rather than null, so callers cannot tell those cases from a call that
 * matched no rows. The class keeps no state between calls.
 */
using System;
using System.Web;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Runs dbo.GetPriceLevelFormula for one product and price level through SearchBy; the
    /// procedure result has no key, so GetById gives null.
    /// </summary>
    public class GetPriceLevelFormulaService : IPersistenceService<GetPriceLevelFormula>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Makes no connection check and runs no query; every Id, including 0, gives null, so
        /// callers must null-check rather than expect an empty result.
        /// </summary>
        public GetPriceLevelFormula GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<GetPriceLevelFormula> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Starts empty and is replaced only when the procedure call returns, so the early
            // exit, the type miss and the catch all hand back this empty list.
            var entities = new EntityList<GetPriceLevelFormula>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null searchParams or any other DTO type fails this test, and the method
                // returns the empty list without logging. For example, passing a
                // procGetShift4InvoiceNumSearchDTO here runs no query at all.
                if (searchParams is GetPriceLevelFormulaSearchDTO)
                {
                    var dto = searchParams as GetPriceLevelFormulaSearchDTO;

                    // The schema and procedure name are passed as separate strings, and the result
                    // rows are mapped onto GetPriceLevelFormula.
                    var query = new StoredProcRdbQuery(
                        "dbo",
                        "GetPriceLevelFormula",
                        typeof(GetPriceLevelFormula));

                    // @ProductId goes as Int64 while @PriceLevel below goes as Int32, so the two
                    // parameters do not share a width.
                    var productIdParam = new RdbParameter("@ProductId", System.Data.DbType.Int64);
                    productIdParam.Value = dto.ProductId;
                    query.Parameters.Add(productIdParam);

                    var priceLevelParam = new RdbParameter("@PriceLevel", System.Data.DbType.Int32);
                    priceLevelParam.Value = dto.PriceLevel;
                    query.Parameters.Add(priceLevelParam);

                    // The strategy argument is not used by this call; only the query with its two
                    // parameters is passed to the manager.
                    entities = manager.GetEntities<GetPriceLevelFormula>(query);
                }
            }
            catch (Exception ex)
            {
                // Logs through the long overload with empty context strings, false and the literal
                // "SearchBy", and does not rethrow.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                    false, "", "", "", "", "SearchBy");
            }

            return entities;
        }

        public EntityList<GetPriceLevelFormula> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<GetPriceLevelFormula>();
            }
            try
            {
                // Runs a caller-built query and passes strategy on through PmUtilities; any
                // exception falls to the catch and the empty list after it.
                return PmUtilities.GetEntities<GetPriceLevelFormula>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<GetPriceLevelFormula>();
        }

        public EntityList<GetPriceLevelFormula> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<GetPriceLevelFormula>();
            }
            try
            {
                // Paged counterpart of ToEntityList, going through PmUtilities.GetPages for a
                // PagedRdbQuery with the same connection check and fallback.
                return PmUtilities.GetPages<GetPriceLevelFormula>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<GetPriceLevelFormula>();
        }
    }
}
