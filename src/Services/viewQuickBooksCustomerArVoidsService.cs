/*
 * Reads rows of the viewQuickBooksCustomerArVoids entity through an IdeaBlade PersistenceManager:
 * one row at a time, many rows in batches by transaction number, or through a filtered, paged
 * search. Each public method builds an RdbQuery, adds clauses only for the values it is given, and
 * hands the query to the manager or to PmUtilities. Each method catches its own failures and sends
 * them to the logger, so callers get null or an empty EntityList instead of an exception.
 * GetByIdList splits its input into chunks and calls GetByIdList_retrieve once per chunk. SearchBy
 * builds a paged query and delegates the fetch to ToEntityListPaged. The class has no fields, so
 * instances share no state between calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;


namespace EntityServices.Services
{
    /// <summary>
    /// viewQuickBooksCustomerArVoids Service
    /// </summary>
    public class viewQuickBooksCustomerArVoidsService : IPersistenceService<viewQuickBooksCustomerArVoids>, IDisposable
    {
        #region Dispose
        /// <summary>
        /// Empty because the class holds no fields or resources, so calling it, or wrapping the
        /// service in a using block, has no effect.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion Dispose


        #region GetById
        /// <summary>
        /// Returns one instance by Id.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public viewQuickBooksCustomerArVoids GetById(PersistenceManager manager,
                                                  long Id,
                                                  ILoggingService logger,
                                                  QueryStrategy strategy,
                                                  string loggingLevel)
        {
            try
            {
                // Despite the method and parameter names, the clause below matches the CustomerId
                // column, so Id must be a customer id. Unlike SearchBy, this method makes no
                // connection check before querying.
                RdbQuery query = new RdbQuery(typeof(viewQuickBooksCustomerArVoids));
                query.AddClause(viewQuickBooksCustomerArVoidsDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQuickBooksCustomerArVoids>(query, strategy);
            } catch (Exception ex) {
                // Any query or manager failure is logged with empty context strings and the caller
                // receives null, so a null result can mean an error that shows only in the log.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        #endregion  // GetById
        
        #region GetByIdList
        /// <summary>
        /// Get the list of filtered Entities - Batch Handling.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="idList"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="exCoreInfo"></param>
        public EntityList<viewQuickBooksCustomerArVoids> GetByIdList(PersistenceManager manager,
                                                        List<string> idList,
                                                        ILoggingService logger,
                                                        QueryStrategy strategy,
                                                        ExCoreInfo exCoreInfo)
        {
            // Created before the try so that a failure before any batch runs still returns an
            // empty list rather than null. A null idList making ToList throw is one such failure.
            EntityList<viewQuickBooksCustomerArVoids> entities = new EntityList<viewQuickBooksCustomerArVoids>();
            try
            {
                // This number will need to be small enough that the maximum number of parameters in any associated query to remain below this number.
                int batchCnt = 100;
                // ToList makes a new list, so the RemoveRange calls below shrink this copy and
                // never change the list the caller passed in.
                idList = idList.ToList();
                // Example with 250 ids and batchCnt 100: the loop runs twice, fetching ids 1–100
                // and then 101–200, and leaves 50 for the final call. With exactly 100 ids the
                // strict > skips the loop, and one call fetches all 100.
                while (idList.Count > batchCnt)
                {
                    // Works because we are removing the sets we are using, and the next set will always begin at the beginning of idlist.
                    List<string> workingList = idList.Take(batchCnt).ToList();
                    // Take(...).ToList() has already copied the batch into workingList, so
                    // removing those entries here does not change the list being fetched.
                    idList.RemoveRange(0, batchCnt);
                    // GetByIdList_retrieve catches and logs its own errors and then returns an
                    // empty list. A failed batch therefore adds nothing, and the later batches
                    // still run.
                    entities.AddRange(GetByIdList_retrieve(manager, workingList, logger, strategy, exCoreInfo));
                }

                // Fetches the remainder, which holds at most batchCnt ids. For an empty input this
                // call still runs, with an empty list.
                entities.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Only failures outside the per-batch calls land here. Entities gathered from
                // earlier batches are kept and returned.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }

        /// <summary>
        /// Get the list of filtered Entities.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="idList"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="exCoreInfo"></param>
        public EntityList<viewQuickBooksCustomerArVoids> GetByIdList_retrieve(PersistenceManager manager,
                                                        List<string> idList,
                                                        ILoggingService logger,
                                                        QueryStrategy strategy,
                                                        ExCoreInfo exCoreInfo)
        {
            EntityList<viewQuickBooksCustomerArVoids> entities = new EntityList<viewQuickBooksCustomerArVoids>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewQuickBooksCustomerArVoids));
                // Matches the TransactionNumber column with an In clause, so idList holds
                // transaction numbers. When called through GetByIdList, each list has at most 100
                // entries, which keeps the parameter count of the query bounded.
                query.AddClause(viewQuickBooksCustomerArVoidsDataRow.TransactionNumberEntityColumn, EntityQueryOp.In, idList);
                entities = PmUtilities.GetEntities<viewQuickBooksCustomerArVoids>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // On failure the assignment above never happens, so the empty list created at the
                // start is returned.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }
        #endregion  // GetByIdList

        #region GetByTransactionNumber
        /// <summary>
        /// Returns one instance by transaction number.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="transactionNumber"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public viewQuickBooksCustomerArVoids GetByTransactionNumber(PersistenceManager manager,
                                                  string transactionNumber,
                                                  ILoggingService logger,
                                                  QueryStrategy strategy,
                                                  string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewQuickBooksCustomerArVoids));
                // Same shape as GetById, but the clause is an exact match on the TransactionNumber
                // column, the same column GetByIdList_retrieve filters with In.
                query.AddClause(viewQuickBooksCustomerArVoidsDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, transactionNumber);
                return manager.GetEntity<viewQuickBooksCustomerArVoids>(query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        #endregion  // GetByTransactionNumber
        
        #region Search
        /// <summary>
        /// Returns a collection containing the records corresponding to the specified search criteria
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        public EntityList<viewQuickBooksCustomerArVoids> SearchBy(PersistenceManager manager,
                                    IDataTransmissionObject searchParams,
                                    ILoggingService logger,
                                    QueryStrategy strategy,
                                    string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArVoids> entities = new EntityList<viewQuickBooksCustomerArVoids>();
            // Checks the IsConnected property of the manager directly. When it is false, the
            // method logs at info level rather than as an exception and returns the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // A null value or any other DTO type fails this test, and the method returns the
                // empty list without logging anything.
                if (searchParams is viewQuickBooksCustomerArVoidsSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewQuickBooksCustomerArVoids));
                        viewQuickBooksCustomerArVoidsSearchDTO dto = (viewQuickBooksCustomerArVoidsSearchDTO)searchParams;
                        // A company code of zero or less adds no company filter.
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(viewQuickBooksCustomerArVoidsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }
                        // Both date bounds compare against the EndDate column. The start adds GE
                        // and the end adds LE, so a full range is inclusive at both ends, and
                        // either bound may be given alone.
                        if (dto.DateRangeStart != null)
                        {
                            query.AddClause(viewQuickBooksCustomerArVoidsDataRow.EndDateEntityColumn, EntityQueryOp.GE, dto.DateRangeStart);
                        }
                        if (dto.DateRangeEnd != null)
                        {
                            query.AddClause(viewQuickBooksCustomerArVoidsDataRow.EndDateEntityColumn, EntityQueryOp.LE, dto.DateRangeEnd);
                        }
                        // Blank or whitespace-only text adds no clause; any other text must match
                        // exactly. The same rule applies to StoreName below.
                        if(!string.IsNullOrWhiteSpace(dto.TransactionNumber))
                        {
                            query.AddClause(viewQuickBooksCustomerArVoidsDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, dto.TransactionNumber);
                        }
                        if(!string.IsNullOrWhiteSpace(dto.StoreName))
                        {
                            query.AddClause(viewQuickBooksCustomerArVoidsDataRow.StoreNameEntityColumn, EntityQueryOp.EQ, dto.StoreName);
                        }

                        // Paging:
                        PagedRdbQuery pagedRdbQuery = new PagedRdbQuery(query) { PageSize = dto.PageSize, PagesShouldOverlap = false };
                        // Pages use the PageSize from the DTO and do not overlap.
                        // ToEntityListPaged returns its own empty list on error, so entities is
                        // not left null by this call.
                        entities = ToEntityListPaged(manager, logger, pagedRdbQuery, strategy, loggingLevel);
                    } catch (Exception ex) {
                        // Errors from building or running the query are logged here, and the empty
                        // list from the start of the method is returned.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
        #endregion  // Search
        
        #region ToEntityList(query)
        public EntityList<viewQuickBooksCustomerArVoids> ToEntityList(PersistenceManager manager,
                                        ILoggingService logger,
                                        RdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArVoids> entities = new EntityList<viewQuickBooksCustomerArVoids>();
            try
            {
                // Runs the caller's query unchanged, with no connection check and no paging. If it
                // throws, the empty list created above is returned.
                entities = PmUtilities.GetEntities<viewQuickBooksCustomerArVoids>(manager, query, strategy);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityList(query)
        
        #region ToEntityListPaged(query)
        public EntityList<viewQuickBooksCustomerArVoids> ToEntityListPaged(PersistenceManager manager,
                                        ILoggingService logger,
                                        PagedRdbQuery query,
                                        QueryStrategy strategy, 
                                        string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArVoids> entities = new EntityList<viewQuickBooksCustomerArVoids>();
            try
            {
                // The only path by which SearchBy reaches the database. It passes the paged query
                // to PmUtilities.GetPages with Int32.MaxValue as the last argument and returns the
                // empty list if that throws.
                entities = PmUtilities.GetPages<viewQuickBooksCustomerArVoids>(manager, query, strategy, Int32.MaxValue);
            } catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
            return entities;
        }
        #endregion // ToEntityListPaged(query)
    }
}
