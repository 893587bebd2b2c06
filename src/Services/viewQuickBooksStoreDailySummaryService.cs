/*
 * Reads viewQuickBooksStoreDailySummary entities, keyed by the PkId column, through a
 * PersistenceManager passed into each call, and the class holds no state. Besides single-id
 * lookup, search and caller-built queries, it loads a list of ids by splitting it into chunks of
 * at most 100. GetByIdList_retrieve turns each chunk into one IN query, and the results are
 * appended in chunk order. SearchBy is the only method that checks manager.IsConnected; the rest
 * rely on catch blocks that log and return null or an empty list. The id-list methods log through
 * a LogException overload that takes ExCoreInfo, while the others pass a loggingLevel string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence.Rdb;
using System.Security.Cryptography;

namespace EntityServices.Services
{
    public class viewQuickBooksStoreDailySummaryService : IPersistenceService<viewQuickBooksStoreDailySummary>
    {
        /// <summary>
        /// Empty because the class holds no fields or resources.
        /// </summary>
        public void Dispose()
        {
        }

        public viewQuickBooksStoreDailySummary GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewQuickBooksStoreDailySummary));
                // Looks up by PkId rather than an Id column. GetEntity returns one entity, and any
                // exception ends in the null below.
                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQuickBooksStoreDailySummary>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "",
                    "GetById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 32);
            }
            return null;
        }

        /// <summary>
        /// Loads ids in batches so that no single IN clause holds more than 100 values. The
        /// caller's list is left unchanged. For example, 250 ids run as 100, 100, then 50.
        /// </summary>
        public EntityList<viewQuickBooksStoreDailySummary> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<viewQuickBooksStoreDailySummary>();
            try
            {
                int itemsEachTime = 100;
                // The copy is what lets RemoveRange consume ids without shrinking the caller's
                // list. A null idList throws here, is logged by the catch, and leaves results
                // empty.
                idList = idList.ToList();
                // The test is strictly greater, so exactly 100 ids skip the loop and go out in the
                // single call below, while 101 ids run as 100 and then 1.
                while (idList.Count > itemsEachTime)
                {
                    List<long> currentChunk = idList.Take(itemsEachTime).ToList();
                    idList.RemoveRange(0, itemsEachTime);
                    // A failing chunk is caught inside GetByIdList_retrieve and contributes
                    // nothing. The remaining chunks still run, so the result can be partial
                    // without any exception reaching this method.
                    results.AddRange(GetByIdList_retrieve(manager, currentChunk, logger, strategy, exCoreInfo));
                }
                // Sends the remainder, which holds 1 to 100 ids for a non-empty input. An empty
                // input reaches this call with an empty list.
                results.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // An exception caught here stops further chunks, and the method returns whatever
                // chunks had already been appended.
                logger.LogException(ex, exCoreInfo, false, "GetByIdList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 53);
            }
            return results;
        }

        /// <summary>
        /// Sends the whole list it receives as a single IN query and does no chunking itself. A
        /// caller that invokes it directly with more than 100 ids gets one clause holding all of
        /// them. On an exception it logs and returns an empty list.
        /// </summary>
        public EntityList<viewQuickBooksStoreDailySummary> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<viewQuickBooksStoreDailySummary>();
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewQuickBooksStoreDailySummary));
                // The In operator matches any row whose PkId appears in idList. Duplicate ids in
                // the list do not add extra clauses.
                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.PkIdEntityColumn, EntityQueryOp.In, idList);
                results = PmUtilities.GetEntities<viewQuickBooksStoreDailySummary>(manager, qry, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, "GetByIdList_retrieve", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 68);
            }
            return results;
        }

        public EntityList<viewQuickBooksStoreDailySummary> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksStoreDailySummary>();
            // Checks the manager's IsConnected property directly. When it is false, the method
            // logs an info message and returns the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }
            else
            {
                try
                {
                    // A DTO of any other type, or a null, skips the query and returns the empty
                    // list without logging.
                    if (searchParams is viewQuickBooksStoreDailySummarySearchDTO)
                    {
                        try
                        {
                            RdbQuery qry = new RdbQuery(typeof(viewQuickBooksStoreDailySummary));
                            var SearchParams = searchParams as viewQuickBooksStoreDailySummarySearchDTO;
                            // A CompanyCode of zero or below adds no company clause, so rows from
                            // every company code can match.
                            if (SearchParams.CompanyCode > 0)
                                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, SearchParams.CompanyCode);
                            // All three date bounds apply to EndDate. DateRangeStart is inclusive
                            // and DateRangeStart_GT is exclusive. If both are set to T, both
                            // EndDate >= T and EndDate > T are added to the query.
                            if (SearchParams.DateRangeStart.HasValue)
                                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.EndDateEntityColumn, EntityQueryOp.GE, SearchParams.DateRangeStart);
                            if (SearchParams.DateRangeStart_GT.HasValue)
                                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.EndDateEntityColumn, EntityQueryOp.GT, SearchParams.DateRangeStart_GT);
                            // An inclusive upper bound on EndDate, added only when set.
                            if (SearchParams.DateRangeEnd.HasValue)
                                qry.AddClause(viewQuickBooksStoreDailySummaryDataRow.EndDateEntityColumn, EntityQueryOp.LE, SearchParams.DateRangeEnd);

                            // Passes the built query and the constant 1 to
                            // PmUtilities.GetEntities. With no filters set, the query has no
                            // clauses.
                            return PmUtilities.GetEntities<viewQuickBooksStoreDailySummary>(manager, qry, strategy, 1);
                        }
                        catch (Exception ex)
                        {
                            // Logs a build or run failure, then falls through to return ret.
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "",
                                "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 136);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "",
                        "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 142);
                }
                // Always the empty list from the top, since no path adds to ret.
                return ret;
            }
        }

        /// <summary>
        /// Runs the caller's query unchanged with no connection check. Exceptions are logged and
        /// the empty list is returned.
        /// </summary>
        public EntityList<viewQuickBooksStoreDailySummary> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksStoreDailySummary>();
            try
            {
                return PmUtilities.GetEntities<viewQuickBooksStoreDailySummary>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "",
                    "ToEntityList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 157);
            }
            return ret;
        }

        public EntityList<viewQuickBooksStoreDailySummary> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksStoreDailySummary>();
            try
            {
                // Passes the paged query and int.MaxValue to PmUtilities.GetPages. On failure the
                // empty list below is returned.
                return PmUtilities.GetPages<viewQuickBooksStoreDailySummary>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "",
                    "ToEntityListPaged", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksStoreDailySummaryService.cs", 172);
            }
            return ret;
        }
    }
}
