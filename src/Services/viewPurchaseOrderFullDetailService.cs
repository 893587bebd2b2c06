/*
 * Reads rows of the purchase-order full-detail view through an IdeaBlade PersistenceManager,
 * filtering by company code, by lists of PO ids, PO numbers or reference numbers, by a search DTO,
 * or by a query the caller builds. The three list lookups copy their input and cut it into batches
 * of at most 50 values. Each batch goes to a private helper that runs one company-scoped In query,
 * and its rows are appended to a single result list. The query methods catch exceptions, log them
 * through the logger passed in, and return an empty or partly filled list instead of throwing. The
 * class keeps no state, so each call works only from its own arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Stateless reader for the view; every query needs a PersistenceManager, a logger and a
    /// QueryStrategy supplied by the caller on each call.
    /// </summary>
    public class viewPurchaseOrderFullDetailService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewPurchaseOrdersFullDetail>, IDisposable
    {
        /// <summary>
        /// There is nothing to release, so disposing an instance has no effect.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every view row whose company code equals companyCode. A disconnected manager
        /// skips the query and yields an empty list without logging anything, so an empty result
        /// does not by itself mean the company has no rows.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Only a connected manager is queried; otherwise control falls through to the
                // empty list at the end.
                if (manager.IsConnected)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPurchaseOrdersFullDetail));
                    qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(qry, strategy);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with empty context strings at the caller's logging level,
                // and the method then returns an empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();
        }

        /// <summary>
        /// Every Id, including zero or negative ones, yields null, and nothing is queried or
        /// logged, so callers must handle a null result.
        /// </summary>
        public RT2_5.Models.viewPurchaseOrdersFullDetail GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Retrieve the list of POs by POId passed to it.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByPoIdList(IdeaBlade.Persistence.PersistenceManager manager, List<long> poIds, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy queryStrategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Results from all batches are collected here. A batch that fails is logged inside the
            // helper and adds nothing, while the other batches still add their rows.
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();


            try
            {
                int queryLimit = 50; //arbitrary size limit for the 'In' statement.
                // A null poIds throws at this copy; the catch below logs it and the method returns
                // an empty list.
                poIds = poIds.ToList();
                // Example: 120 ids run the loop twice, on ids 1–50 and 51–100, and leave 20 for
                // the final call, so there are three queries. With exactly 50 ids the loop does
                // not run and one query handles them all.
                while (poIds.Count > queryLimit)
                {
                    List<long> pos = poIds.Take(queryLimit).ToList();
                    // Batches are cut from the front of a copy, so the caller's list is left
                    // unchanged.
                    poIds.RemoveRange(0, queryLimit);
                    retval.AddRange(GetByPoIdList_retrieve(manager, pos, logger, queryStrategy, exCoreInfo));
                }

                // The remainder, between zero and 50 values, always gets one more query, even when
                // the loop has already used up the whole list.
                retval.AddRange(GetByPoIdList_retrieve(manager, poIds, logger, queryStrategy, exCoreInfo));

            }

            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return retval;
        }

        /// <summary>
        /// Builds a single query that matches the PO ids in the In clause and also requires the
        /// company code from exCoreInfo, so an id belonging to another company returns no row.
        /// Unlike GetByCompanyCode, it does not check whether the manager is connected.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByPoIdList_retrieve(IdeaBlade.Persistence.PersistenceManager manager,
                                                                                   List<long> poIds,
                                                                                   RT2_5.Models.Interfaces.ILoggingService logger,
                                                                                   IdeaBlade.Persistence.QueryStrategy queryStrategy,
                                                                                    RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();


            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPurchaseOrdersFullDetail));
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.POIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, poIds);
                // PmUtilities.GetEntities runs the query under the caller's strategy, and its rows
                // are copied into the fresh list this helper returns.
                retval.AddRange(EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, qry, queryStrategy));

            }

            catch (Exception ex)
            {
                // Failures are logged and an empty list is returned, so the batching loop goes on
                // with the next batch.
                logger.LogException(ex, exCoreInfo, false);
            }

            return retval;
        }

        /// <summary>
        /// Search by a list of PO Numbers.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByPoNumList(IdeaBlade.Persistence.PersistenceManager manager,
            List<string> poNums, RT2_5.Models.Interfaces.ILoggingService logger,
            IdeaBlade.Persistence.QueryStrategy queryStrategy,
            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Collects matches from every batch of PO numbers; rows are appended in batch order.
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();

            try
            {
                // Uses the same 50-value batching as the PO id lookup. Example: 51 numbers give
                // one query of 50 and one of 1.
                int queryLimit = 50; //arbitrary size limit for the 'In' statement.
                poNums = poNums.ToList();
                while (poNums.Count > queryLimit)
                {
                    List<string> pos = poNums.Take(queryLimit).ToList();
                    // As in the id lookup, this consumes a copy; the caller's list is left
                    // unchanged.
                    poNums.RemoveRange(0, queryLimit);
                    retval.AddRange(GetByPoNumList_retrieve(manager, pos, logger, queryStrategy, exCoreInfo));
                }

                // The last batch of zero to 50 numbers is always queried.
                retval.AddRange(GetByPoNumList_retrieve(manager, poNums, logger, queryStrategy, exCoreInfo));

            }


            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }


            return retval;
        }

        /// <summary>
        /// Matches on the PO number column within the company taken from exCoreInfo; numbers are
        /// passed through exactly as supplied.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByPoNumList_retrieve(IdeaBlade.Persistence.PersistenceManager manager,
                                                                                  List<string> poNums,
                                                                                  RT2_5.Models.Interfaces.ILoggingService logger,
                                                                                  IdeaBlade.Persistence.QueryStrategy queryStrategy,
                                                                                   RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();


            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPurchaseOrdersFullDetail));
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.PONumberEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, poNums);
                // Rows come back under the caller's query strategy, and an exception here leaves
                // this batch empty.
                retval.AddRange(EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, qry, queryStrategy));

            }


            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }


            return retval;
        }




        /// <summary>
        /// Search by Reference Number.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByReferenceNumberList(IdeaBlade.Persistence.PersistenceManager manager,
            List<string> refNums, RT2_5.Models.Interfaces.ILoggingService logger,
            IdeaBlade.Persistence.QueryStrategy queryStrategy,
            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // Result list shared by all reference-number batches; a null refNums is logged by the
            // catch below and leaves it empty.
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();
            try
            {
                // Batches reference numbers 50 at a time, as in the other two list lookups.
                int queryLimit = 50; //arbitrary size limit for the 'In' statement.
                refNums = refNums.ToList();
                while (refNums.Count > queryLimit)
                {
                    List<string> pos = refNums.Take(queryLimit).ToList();
                    // As in the id lookup, this consumes a copy; the caller's list is left
                    // unchanged.
                    refNums.RemoveRange(0, queryLimit);
                    retval.AddRange(GetByReferneceNumberLIst_retrieve(manager, pos, logger, queryStrategy, exCoreInfo));
                }

                // Any leftover reference numbers, possibly none, are queried here.
                retval.AddRange(GetByReferneceNumberLIst_retrieve(manager, refNums, logger, queryStrategy, exCoreInfo));

            }


            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return retval;
        }
        /// <summary>
        /// Helper for one batch of reference numbers, scoped to the company code in exCoreInfo and
        /// called with the name spelled as it stands.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> GetByReferneceNumberLIst_retrieve(IdeaBlade.Persistence.PersistenceManager manager,
                                                                                           List<string> refNums,
                                                                                           RT2_5.Models.Interfaces.ILoggingService logger,
                                                                                           IdeaBlade.Persistence.QueryStrategy queryStrategy,
                                                                                            RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var retval = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();



            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPurchaseOrdersFullDetail));
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                // All reference numbers in this batch are matched through one In clause.
                qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.ReferenceNumberEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, refNums);
                retval.AddRange(EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, qry, queryStrategy));

            }


            catch (Exception ex)
            {
                // A failing batch is logged and contributes no rows.
                logger.LogException(ex, exCoreInfo, false);
            }

            return retval;
        }

        /// <summary>
        /// Builds one query from whichever criteria in the DTO are set. With none set, the query
        /// has no clauses and asks for the whole view. Search objects of any other type, and a
        /// disconnected manager, give back an empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();

            // A disconnected manager is reported at info level rather than as an exception.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // Any other IDataTransmissionObject type skips the query and returns the empty
                // list without logging.
                if (searchParams is EntityServices.DTO.viewPurchaseOrderFullDetailSearchDTO)
                {
                    // Errors from building or running the query are caught and logged here, so the
                    // outer catch only sees failures from the type test.
                    try
                    {
                        IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewPurchaseOrdersFullDetail));
                        var args = searchParams as EntityServices.DTO.viewPurchaseOrderFullDetailSearchDTO;

                        // A PO_Id or CompanyCode of zero or less means that field is not filtered.
                        if (args.PO_Id > 0)
                        {
                            qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.POIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, args.PO_Id);
                        }
                        if (args.CompanyCode > 0)
                        {
                            qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, args.CompanyCode);
                        }
                        // Each date bound is applied only when set, and both bounds are inclusive.
                        // With both set, only rows whose POOrderDate falls on or between them are
                        // kept; with only StartDate set, every later date qualifies.
                        if (args.StartDate != null)
                        {
                            qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.POOrderDateEntityColumn, IdeaBlade.Persistence.EntityQueryOp.GE, args.StartDate);
                        }
                        if (args.EndDate != null)
                        {
                            qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.POOrderDateEntityColumn, IdeaBlade.Persistence.EntityQueryOp.LE, args.EndDate);
                        }
                        // A null, empty or whitespace-only season code adds no filter.
                        if (!string.IsNullOrWhiteSpace(args.SeasonCode))
                        {
                            qry.AddClause(RT2_5.Models.viewPurchaseOrdersFullDetailDataRow.SeasonCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, args.SeasonCode);
                        }
                        // On success the fetched list is returned directly, and retVal is not
                        // used.
                        return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, qry, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Runs a query the caller has already built and returns its rows. On failure the message
        /// is written to the console and logged, and an empty list is returned.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();

            try
            {
                retVal = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Runs an already configured paged query through PmUtilities.GetPages. Any exception
        /// leaves the result as an empty list after console output and logging.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();

            try
            {
                retVal = EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewPurchaseOrdersFullDetail>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Wraps a plain query in a PagedRdbQuery with the given page size and non-overlapping
        /// pages, then hands it to the other overload. That overload handles its own errors, so
        /// this catch mostly sees failures in building the paged query.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail> ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, int pageSize, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new IdeaBlade.Persistence.EntityList<RT2_5.Models.viewPurchaseOrdersFullDetail>();

            try
            {
                IdeaBlade.Persistence.Rdb.PagedRdbQuery pagedQuery = new IdeaBlade.Persistence.Rdb.PagedRdbQuery(query)
                {
                    PageSize = pageSize,
                    PagesShouldOverlap = false
                };

                // Console output and logging for a failed fetch happen inside the delegated call,
                // so they are not repeated here.
                retVal = ToEntityListPaged(manager, logger, pagedQuery, strategy, loggingLevel);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }
    }
}
