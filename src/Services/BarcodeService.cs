/*
 * Reads ProductBarcode entities from a PersistenceManager in several ways: by company, by search
 * DTO, by company and barcode, by id, by a list of product ids, or by a plain or paged query that
 * the caller builds. Each public method checks the connection through PmUtilities.IsConnected. On
 * an exception it logs through the given ILoggingService and returns an empty list or null instead
 * of throwing. The class keeps no state between calls, since the manager, logger, query strategy
 * and logging level are passed in on every call. GetByProductIdList splits its ids into batches
 * and hands each batch to a private retrieve method, which runs one In query per batch.
 */
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public partial class BarcodeService : Interfaces.IPersistenceService<ProductBarcode>, IDisposable
    {
        /// <summary>
        /// Empty because the class has no fields or resources to release.
        /// </summary>
        public void Dispose() { }

        public EntityList<ProductBarcode> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			// The query is built before the try so the catch below can still put query.ToString()
			// in its log text.
			RdbQuery query = new RdbQuery(typeof(ProductBarcode)); //******** Object Initialization
            try
            {
                // When not connected, this method adds no log entry of its own and falls through
                // to the empty list at the end.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    //**************************************** Conditions ****************************************
                    query.AddClause(ProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<ProductBarcode>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, this log call puts the query text, the
                // message and the stack trace into its last argument.
                logger.LogException(ex, "", "", "", loggingLevel, true, "BarcodeService.GetByCompanyCode HeadOffice 2.5", "query: " + query.ToString() + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return new EntityList<ProductBarcode>();
        }

        public EntityList<ProductBarcode> SearchBy(PersistenceManager manager, Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductBarcode> enList = new EntityList<ProductBarcode>(); //******* Declaration of List object *******
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return enList;
            }
            try
            {
                // If searchParams is any other type, no query runs and the empty enList is
                // returned.
                if (searchParams is BarcodeSearchDTO)
                {
                    try
                    {
                        // conditionCount counts only the optional clauses below. The company code
                        // clause is always added and is not counted, so the count is 3 when a
                        // barcode, an id and ExcludeInactive are all given.
                        int conditionCount = 0;
                        BarcodeSearchDTO searchDTO = (searchParams as BarcodeSearchDTO);
                        //*************** Main Object query **************
                        RdbQuery query = new RdbQuery(typeof(ProductBarcode));
                        //*************** Query Conditions ***************
                        query.AddClause(ProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);
                        // A blank or whitespace barcode adds no clause, so the search covers every
                        // barcode of the company.
                        if (!String.IsNullOrWhiteSpace(searchDTO.Barcode)) { query.AddClause(ProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, searchDTO.Barcode); conditionCount++; }
						// An id of zero or below counts as unset and adds no clause.
						if (searchDTO.Id > 0){ query.AddClause(ProductBarcodeDataRow.IdEntityColumn, EntityQueryOp.EQ, searchDTO.Id);  conditionCount++; }
						// When ExcludeInactive is set, only rows whose Inactive column is false
						// are kept; when it is off, inactive barcodes come back too.
						if (searchDTO.ExcludeInactive) { query.AddClause(ProductBarcodeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false); conditionCount++; }
						// Operator
						if(conditionCount > 2) { query.AddOperator(EntityBooleanOp.And); }
						//*************** Get data *********************************
						return PmUtilities.GetEntities<ProductBarcode>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // An error here is logged once and control drops to the final return of
                        // the empty enList. The outer catch sees only exceptions raised outside
                        // this inner block.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return enList;
        }

        /// <summary>
        /// Runs the caller's query as given. An empty result can mean no match, no connection or a
        /// logged error, and the caller cannot tell which.
        /// </summary>
        public EntityList<ProductBarcode> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            //******* Declaration of List object *******
            EntityList<ProductBarcode> barcodes = new EntityList<ProductBarcode>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return barcodes;
            }
            try
            {
                return PmUtilities.GetEntities<ProductBarcode>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return barcodes;
        }

        public ProductBarcode GetByCompanyBarcode(PersistenceManager manager, long companyCode, string barcode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                // Both the company code and the barcode must match. The span on
                // Product_ProductBarcode asks for the related Product to be fetched with the
                // barcode. This method calls manager.GetEntity directly instead of going through
                // PmUtilities, and returns null when not connected or on an error.
                RdbQuery query = new RdbQuery(typeof(ProductBarcode));
                query.AddClause(ProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(ProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, barcode);
                query.AddSpan(EntityRelations.Product_ProductBarcode);
                return manager.GetEntity<ProductBarcode>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);;
                return null;
            }
        }

        /// <summary>
        /// Leaves the caller's idList unchanged. A null list throws, is logged, and gives an empty
        /// result. An exception part-way returns the batches already gathered.
        /// </summary>
        public EntityList<ProductBarcode> GetByProductIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductBarcode> list = new EntityList<ProductBarcode>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                // Each batch of at most 100 ids becomes one In clause. For 250 ids the loop
                // fetches ids 1 to 100 and then 101 to 200, leaving 50, which the call after the
                // loop fetches. With exactly 100 ids the loop never runs and a single call fetches
                // them all.
                int batchSize = 100;
                // The loop shrinks this copy with RemoveRange, not the list the caller passed in.
                idList = idList.ToList();
                while (idList.Count > batchSize)
                {
                    List<long> idBatch = idList.Take(batchSize).ToList();
                    // Taking the batch off the front is what moves the loop forward; without it
                    // the same first 100 ids would be fetched on every pass.
                    idList.RemoveRange(0, batchSize);
                    list.AddRange(GetByProductIdList_retrieve(manager, idBatch, logger, strategy, loggingLevel));
                }
                //process remaining items
                list.AddRange(GetByProductIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return list;
        }
        /// <summary>
        /// Fetches one batch. Exceptions are caught and logged here, so a failing batch adds an
        /// empty list and GetByProductIdList carries on with the next batch.
        /// </summary>
        private EntityList<ProductBarcode> GetByProductIdList_retrieve(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ProductBarcode>();
                }
                // manager.IsConnected is checked a second time here; when it is false, the query
                // is skipped and an empty list is returned.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(ProductBarcode));
                    query.AddClause(ProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);
                    return PmUtilities.GetEntities<ProductBarcode>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false);
            }
            return new EntityList<ProductBarcode>();
        }

        public ProductBarcode GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ProductBarcode));
                    query.AddClause(ProductBarcodeDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Returns the match for this id; when not connected, or after a logged error,
                    // the method returns null.
                    return PmUtilities.GetEntity<ProductBarcode>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<ProductBarcode> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductBarcode>();
            }
            try
            {
                // PmUtilities.GetPages runs the paged query. No connection or an error gives an
                // empty list instead.
                return PmUtilities.GetPages<ProductBarcode>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductBarcode>();
        }
    }
}
