/*
 * Reads viewProductListLite rows for a PersistenceManager that the caller passes in. Each request
 * builds an RdbQuery and hands it to PmUtilities to run with the caller's QueryStrategy. The
 * lookups cover company code, a single Id, a search DTO, batched Id or extended-SKU lists, and
 * caller-built plain or paged queries, and each ends in PmUtilities.GetEntities, GetEntity or
 * GetPages. Failures are logged through the passed ILoggingService at the passed level and
 * swallowed, so the methods return an empty list, or null for GetById, instead of throwing. The
 * list lookups split their input into batches of 20 and join the results in batch order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public partial class viewProductListLiteService : IPersistenceService<viewProductListLite>, IDisposable
    {
        #region IDisposable Implimentation

        /// <summary>
        /// Empty: the manager and logger arrive with each call and stay with the caller, so there
        /// is nothing here to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IPersistenceService<viewProductListLite> Implimentation

        /// <summary>
        /// Fetches through the manager with the given strategy, filtered on the given company code.
        /// </summary>
        public EntityList<viewProductListLite> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager gives an empty list with no log entry, and a thrown
                // exception gives an empty list after logging, so callers cannot tell either case
                // from a company that has no rows.
                if (manager.IsConnected)
                {
                    var qry = new RdbQuery(typeof(viewProductListLite));
                    qry.AddClause(viewProductListLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewProductListLite>(manager, qry, strategy);
                }

                return new EntityList<viewProductListLite>();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewProductListLite>();
            }
        }

        /// <summary>
        /// Looks up products in batches of 20 IDs, one IN query per batch. The caller's list is
        /// left unchanged: 45 IDs run as 20, 20 and 5.
        /// </summary>
        public EntityList<viewProductListLite> GetByIdList(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Rows from every batch collect here, so if a later step throws, the rows already
            // gathered are still returned.
            var retVal = new EntityList<viewProductListLite>();
            try
            {
                var chunkSize = 20;
                // Copies the input so that RemoveRange below works on the copy. A null list throws
                // here, is logged below and gives an empty result.
                idList = idList.ToList();

                // The test is strictly greater than, so the last batch of up to 20 IDs always goes
                // through the call after the loop. With 40 IDs the loop runs once and leaves 20
                // for the final call, so two queries run; with exactly 20 the loop is skipped and
                // one query runs.
                while (idList.Count > chunkSize)
                {
                    // Take followed by RemoveRange pops the first 20 IDs off the copy, which keeps
                    // the input order across batches.
                    var thisChunk = idList.Take(chunkSize).ToList();
                    idList.RemoveRange(0, chunkSize);

                    retVal.AddRange(GetByIdList_retrieve(manager, thisChunk, logger, strategy, loggingLevel));
                }

                // This call runs even when the copy is empty, as with an empty input list, and
                // then passes an empty list to the IN clause.
                retVal.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Runs one IN query for a single batch. Its own catch logs and returns an empty list, so a
        /// failing batch loses only its own rows and the other batches still reach the caller.
        /// </summary>
        private EntityList<viewProductListLite> GetByIdList_retrieve(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewProductListLite>();

            try
            {
                var qry = new RdbQuery(typeof(viewProductListLite));
                qry.AddClause(viewProductListLiteDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                retVal = PmUtilities.GetEntities<viewProductListLite>(manager, qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Same batching as the ID lookup, keyed on the extended SKU. The passed list is likewise
        /// left unchanged.
        /// </summary>
        public EntityList<viewProductListLite> GetBySkuExtendedList(PersistenceManager manager,
            List<string> skuExtendedList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Collects rows across batches in the same way as the ID version. Here too a null list
            // fails at ToList, is logged and gives an empty result.
            var retVal = new EntityList<viewProductListLite>();
            try
            {
                var chunkSize = 20;
                skuExtendedList = skuExtendedList.ToList();

                // The loop bound is again 20: 21 SKUs run as a batch of 20 and then a final batch
                // of 1.
                while (skuExtendedList.Count > chunkSize)
                {
                    var thisChunk = skuExtendedList.Take(chunkSize).ToList();
                    skuExtendedList.RemoveRange(0, chunkSize);

                    retVal.AddRange(GetBySkuExtendedList_retrieve(manager, thisChunk, logger, strategy, loggingLevel));
                }

                retVal.AddRange(GetBySkuExtendedList_retrieve(manager, skuExtendedList, logger, strategy,
                    loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Single-batch SKU query. Like the ID helper, it logs and returns an empty list on
        /// failure, so the other batches still add their rows.
        /// </summary>
        private EntityList<viewProductListLite> GetBySkuExtendedList_retrieve(PersistenceManager manager,
            List<string> skuExtendedList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewProductListLite>();

            try
            {
                var qry = new RdbQuery(typeof(viewProductListLite));
                qry.AddClause(viewProductListLiteDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuExtendedList);
                retVal = PmUtilities.GetEntities<viewProductListLite>(manager, qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Only a viewProductListLiteSearchDTO builds a filter. Any other parameter type, including
        /// null, skips the block and returns the empty list without a log entry.
        /// </summary>
        public EntityList<viewProductListLite> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewProductListLite>();

            // Unlike GetByCompanyCode, this method logs a disconnected manager at info level
            // before returning the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is viewProductListLiteSearchDTO)
                    try
                    {
                        var search = searchParams as viewProductListLiteSearchDTO;

                        var qry = new RdbQuery(typeof(viewProductListLite));

                        // A numeric field of zero or less counts as unset and adds no clause, so a
                        // DTO with nothing set runs the query with no filter at all.
                        if (search.Id > 0)
                            qry.AddClause(viewProductListLiteDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id);

                        if (search.CompanyCode > 0)
                            qry.AddClause(viewProductListLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                                search.CompanyCode);

                        // Description is compared with EQ, so only an exact value matches, not
                        // partial text.
                        if (!string.IsNullOrWhiteSpace(search.Description))
                            qry.AddClause(viewProductListLiteDataRow.DescriptionEntityColumn, EntityQueryOp.EQ,
                                search.Description);

                        // GT keeps only rows modified strictly after the given date, so a row
                        // stamped at exactly that moment is left out.
                        if (search.ModifyDate != null)
                            qry.AddClause(viewProductListLiteDataRow.ModifyDateEntityColumn, EntityQueryOp.GT,
                                search.ModifyDate);

                        return PmUtilities.GetEntities<viewProductListLite>(manager, qry, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and falls through to the empty list; the outer catch sees
                        // only what escapes this inner one.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Runs a query the caller has already built, with no connection check first. A failure is
        /// logged and the empty list is returned.
        /// </summary>
        public EntityList<viewProductListLite> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewProductListLite>();
            try
            {
                return PmUtilities.GetEntities<viewProductListLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Paged form of ToEntityList that hands the PagedRdbQuery to PmUtilities.GetPages, and
        /// like ToEntityList it skips the connection check.
        /// </summary>
        public EntityList<viewProductListLite> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewProductListLite>();
            try
            {
                return PmUtilities.GetPages<viewProductListLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Returns null both when PmUtilities.IsConnected reports no connection and when the query
        /// throws, so a null result cannot tell a missing row from a failure.
        /// </summary>
        public viewProductListLite GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewProductListLite));
                    query.AddClause(viewProductListLiteDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewProductListLite>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
    }
}
