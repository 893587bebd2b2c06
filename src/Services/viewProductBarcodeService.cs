using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using RT2_5.Models;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Service class for viewProductBarcode entities
    /// </summary>
    public class viewProductBarcodeService : IPersistenceService<viewProductBarcode>, IDisposable
    {
        /// <summary>
        /// <see cref="IDisposable"/>
        /// </summary>
        public void Dispose()
        {
 
        }

        /// <summary>
        /// Get barcode entities by list of specified barcodes
        /// </summary>
        /// <param name="barcodes">Unique barcodes</param>
        /// <param name="logger">application's logging service</param>
        /// <param name="loggingLevel">identifies how/when to use logger</param>
        /// <returns>A specific list of viewProductBarcode entities given by barcode numbers</returns>
        public EntityList<viewProductBarcode> GetByBarcodeList(PersistenceManager manager, long companyCode, List<string> barcodes, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //Initialize
            EntityList<viewProductBarcode> viewProductBarcodeList = new EntityList<viewProductBarcode>();

            // Each batch's retrieve logs and swallows its own failures and returns an empty list,
            // so a bad batch is skipped and the remaining batches still run.
            try
            {
                // Each batch becomes one IN clause, so this caps how many barcode values a single
                // query carries.
                int chunk = 50;
                barcodes = barcodes.ToList();

                // Strictly greater, so a list of exactly 50 skips the loop and goes out in one
                // final query; e.g. 120 barcodes run as 50, 50, then 20.
                while (barcodes.Count > chunk)
                {
                    List<string> barcodesSubList = barcodes.Take(chunk).ToList();

                    // Shrinks the copy; the passed-in barcodes list is left unchanged.
                    barcodes.RemoveRange(0, chunk);

                    viewProductBarcodeList.AddRange(GetByBarcodeList_retrieve(manager, companyCode, barcodesSubList, logger, strategy, loggingLevel));
                }

                //Call internal retrieve
                viewProductBarcodeList.AddRange(GetByBarcodeList_retrieve(manager, companyCode, barcodes, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // Only errors from batching itself land here; results already added from earlier
                // batches are kept and returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Never null; an empty list means no matches or a failure, and the two cannot be told
            // apart here.
            return viewProductBarcodeList;
        }

        private EntityList<viewProductBarcode> GetByBarcodeList_retrieve(PersistenceManager manager, long companyCode, List<string> barcodes, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //Initialize
            EntityList<viewProductBarcode> viewProductBarcodeList = new EntityList<viewProductBarcode>();

            try
            {
                //Build Query
                RdbQuery qry = new RdbQuery(typeof(viewProductBarcode));
                // The company filter goes on every batch, so barcodes from other companies never
                // come back even when the values match.
                qry.AddClause(viewProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                // An empty barcodes list is passed straight into the IN clause; how that is
                // handled is left to the query layer and any exception is caught below.
                qry.AddClause(viewProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.In, barcodes);

                viewProductBarcodeList = PmUtilities.GetEntities<viewProductBarcode>(manager, qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            //Always return entity reference, even empty
            return viewProductBarcodeList;
        }

        /// <summary>
        /// Search viewProductBarcode using specified search criteria
        /// </summary>
        /// <param name="searchParams">strongly type object of search parameters</param>
        /// <param name="logger">application's logging service</param>
        /// <param name="loggingLevel">identifies how/when to use logger</param>
        /// <returns>List of viewProductBarcode given by search criteria</returns>
        public EntityList<viewProductBarcode> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so every exit path, including disconnected,
            // returns a non-null list.
            EntityList<viewProductBarcode> viewProductBarcodeList = new EntityList<viewProductBarcode>();

            //Check PersistenceManager
            if (!manager.IsConnected)
            {
                // A disconnected manager is logged as info rather than an exception and the empty
                // list is returned without building a query.
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewProductBarcodeList;
            }

            try
            {
                #region Search by viewProductBarcode Search DTO
                // Any other DTO type falls through and yields an empty list with nothing logged.
                if (searchParams is viewProductBarcodeSearchDTO)
                {
                    try
                    {
                        viewProductBarcodeSearchDTO searchDTO = searchParams as viewProductBarcodeSearchDTO;

                        //Build Query
                        RdbQuery qry = new RdbQuery(typeof(viewProductBarcode));
                        qry.AddClause(viewProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);

                        // Zero or negative ProductId means no product filter, so the search covers
                        // every product of the company.
                        if (searchDTO.ProductId > 0)
                        {
                            qry.AddClause(viewProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchDTO.ProductId);
                        }

                        // A null Inactive returns both active and inactive rows; any set value
                        // filters on it exactly.
                        if (searchDTO.Inactive != null)
                        {
                            qry.AddClause(viewProductBarcodeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, searchDTO.Inactive);
                        }

                        //Create paged query
                        PagedRdbQuery pagedQry = new PagedRdbQuery(qry)
                        {
                            PageSize = searchDTO.PageSize,
                            PagesShouldOverlap = false
                        };

                        //Retrieve paged results
                        viewProductBarcodeList.AddRange(PmUtilities.GetPages<viewProductBarcode>(manager, pagedQry, strategy));
                        // Returns inside the inner try so a successful search never reaches the
                        // fallback return below.
                        return viewProductBarcodeList;
                    }
                    catch (Exception ex)
                    {
                        // The logging level is passed last here, where the barcode-list methods
                        // pass it second; keep each call's order as it stands when editing.
                        logger.LogException(ex, String.Empty, string.Empty, String.Empty, loggingLevel);
                    }
                }
                #endregion
            }
            catch (Exception ex2)
            {
                logger.LogException(ex2, String.Empty, string.Empty, String.Empty, loggingLevel);
            }
            return viewProductBarcodeList;
        }

        /// <summary>
        /// Return an entity list from an RdbQuery using the supplied manager, logger, and strategy.
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="logger">Logging service</param>
        /// <param name="query">RdbQuery</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">Level for adding log entries based on severity</param>
        /// <returns>EntityList</returns>
        public EntityList<viewProductBarcode> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Assigned on both paths below, so the caller always gets a list, empty on failure.
            EntityList<viewProductBarcode> viewProductBarcodeList;

            try
            {
                viewProductBarcodeList = PmUtilities.GetEntities<viewProductBarcode>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, string.Empty, String.Empty, loggingLevel);
                // Replaces any partial result so a failed query always returns an empty list.
                viewProductBarcodeList = new EntityList<viewProductBarcode>();
            }

            return viewProductBarcodeList;
        }

        /// <summary>
        /// Returns a full PagedQueryResult as an entity list from PagedRdbQuery 
        /// using the supplied manager, logger, and strategy. 
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="logger">Logging service</param>
        /// <param name="query">PagedRdbQuery</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">Level for adding log entries based on severity</param>
        /// <returns>EntityList</returns>
        public EntityList<viewProductBarcode> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductBarcode> viewProductBarcodeList = new EntityList<viewProductBarcode>();

            // This connection check goes through PmUtilities, unlike SearchBy, which reads
            // manager.IsConnected directly.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewProductBarcodeList;
            }

            try
            {
                viewProductBarcodeList = PmUtilities.GetPages<viewProductBarcode>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, string.Empty, String.Empty, loggingLevel);
                // Any pages fetched before the failure are dropped; the caller gets an empty list.
                viewProductBarcodeList = new EntityList<viewProductBarcode>();
            }

            return viewProductBarcodeList;
        }
        /// <summary>
        /// Returns a list of entities either limited or restricted to the desired max pages.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="query"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <param name="maxPages">Pages to limit or restrict to in query result</param>
        /// <returns></returns>
        public EntityList<viewProductBarcode> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
            EntityList<viewProductBarcode> viewProductBarcodeList = new EntityList<viewProductBarcode>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewProductBarcodeList;
            }

            try
            {
                // maxPages is handed to PmUtilities unchanged; no range check is made here.
                viewProductBarcodeList = PmUtilities.GetPages<viewProductBarcode>(manager, query, strategy, maxPages);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, string.Empty, String.Empty, loggingLevel);
                // As in the unlimited overload, a failure discards partial pages and returns an
                // empty list.
                viewProductBarcodeList = new EntityList<viewProductBarcode>();
            }

            return viewProductBarcodeList;
        }

        public viewProductBarcode GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }
    }
}
