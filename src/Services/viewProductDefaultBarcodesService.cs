/*
 * Reads rows of the viewProductDefaultBarcode view through an IdeaBlade PersistenceManager that
 * the caller passes to every method. The service keeps no state of its own, so its methods can be
 * called in any order. Each read builds an RdbQuery with EQ clauses on the view's entity columns
 * and hands it to PmUtilities or to the manager. Failures are logged through the supplied logger
 * and then swallowed. Callers therefore get an empty EntityList or null both when nothing matches
 * and when the read failed.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using System;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of managers and calls.
    /// </summary>
    public class viewProductDefaultBarcodesService : IPersistenceService<viewProductDefaultBarcode>
    {
        /// <summary>
        /// Empty because the class owns nothing to release; the manager and the logger stay with
        /// the caller.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<viewProductDefaultBarcode> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected, the try block is left without a query or a
                // log entry, and the method falls through to the empty list below.
                if (manager.IsConnected)
                {
                    RdbQuery qry = new RdbQuery(typeof(viewProductDefaultBarcode));
                    // Only rows whose CompanyCode equals the argument are returned; a companyCode
                    // of 0 gets no special handling and matches only rows whose CompanyCode is 0.
                    qry.AddClause(viewProductDefaultBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<viewProductDefaultBarcode>(manager, qry, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductDefaultBarcodesService.cs", 44);
            }

            return new EntityList<viewProductDefaultBarcode>();
        }

        public EntityList<viewProductDefaultBarcode> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike GetByCompanyCode, a disconnected manager is reported through LogInfo here
            // before the empty list is returned.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductDefaultBarcode>();
            }
            try
            {
                // Null or any other DTO type fails this pattern match and gets the empty list at
                // the end, with no error logged.
                if (searchParams is EntityServices.DTO.viewProductDefaultBarcodeSearchDTO dto)
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductDefaultBarcode));
                    // Both clauses are added whatever their values, so a row must match the DTO's
                    // CompanyCode and its ProductId together; a ProductId left at 0 searches for
                    // ProductId 0 and does not widen the search.
                    query.AddClause(viewProductDefaultBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                    query.AddClause(viewProductDefaultBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                    return PmUtilities.GetEntities<viewProductDefaultBarcode>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductDefaultBarcode>();
        }

        /// <summary>
        /// Runs a query the caller built, with no connection check of its own; eList starts empty
        /// so that a read that throws still returns a usable empty list.
        /// </summary>
        public EntityList<viewProductDefaultBarcode> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductDefaultBarcode> eList = new EntityList<viewProductDefaultBarcode>();

            try
            {
                eList = PmUtilities.GetEntities<viewProductDefaultBarcode>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductDefaultBarcodesService.cs", 80);
            }

            return eList;
        }

        /// <summary>
        /// Starts the fetch with GetEntitiesAsync on a pool thread and returns only the Guid it
        /// handed to that call, not the rows; Guid.Empty is returned when starting the fetch threw.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() => {
                Guid currentGuid = Guid.NewGuid();

                try
                {
                    manager.GetEntitiesAsync<viewProductDefaultBarcode>(query, strategy, currentGuid);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityListAsync", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductDefaultBarcodesService.cs", 106);
                    return Guid.Empty;
                }

                return currentGuid;
            });
        }

        /// <summary>
        /// Takes the concrete LoggingService type, checks manager.IsConnected directly and asks the
        /// manager for a single entity; it returns null when disconnected (after a LogInfo entry),
        /// when no row has the Id, or when the read throws.
        /// </summary>
        public viewProductDefaultBarcode GetById(PersistenceManager manager, long id, LoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewProductDefaultBarcode));
                qry.AddClause(viewProductDefaultBarcodeDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<viewProductDefaultBarcode>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById", @"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Services\viewProductDefaultBarcodesService.cs", 132);
            }
            return null;
        }

        /// <summary>
        /// This overload takes the interface logger and goes through PmUtilities for both the
        /// connection check and the single-entity read. A disconnected manager gives null here with
        /// no LogInfo entry of its own.
        /// </summary>
        public viewProductDefaultBarcode GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewProductDefaultBarcode));
                    query.AddClause(viewProductDefaultBarcodeDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewProductDefaultBarcode>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Returns whatever PmUtilities.GetPages gathers for the paged query; the page size and
        /// overlap come from the PagedRdbQuery the caller builds.
        /// </summary>
        public EntityList<viewProductDefaultBarcode> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductDefaultBarcode>();
            }
            try
            {
                return PmUtilities.GetPages<viewProductDefaultBarcode>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductDefaultBarcode>();
        }
    }
}
