/*
 * Reads TaxRate rows through an IdeaBlade PersistenceManager: all rates, rates for a list of ids,
 * rates matching a state and zip search, a single rate by state or by id, and rates for a prebuilt
 * or paged query. No query here filters on company code: GetByCompanyCode fetches every TaxRate,
 * and the id-list chunks filter on Id alone. Most methods check the connection first and log
 * exceptions through the passed ILoggingService, returning an empty list or null. The
 * three-argument SearchBy overload has no logger and no try, so its exceptions reach the caller.
 * The service keeps no state between calls.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// Retrieves TaxRate entities in a variety of fashions
    /// </summary>
    public class TaxRateService : IPersistenceService<TaxRate>, IDisposable
    {
        /// <summary>
        /// Satisfies IDisposable; the class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// INTERFACE METHOD - RETRIEVES ALL ENTITIES IN THE TaxRate TABLE
        /// </summary>
        /// <returns>EntityList<TaxRate></returns>
        public EntityList<TaxRate> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            try
            {
                // This check runs inside the try, so an exception from it is logged as well.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TaxRate>();

                }
                //. . . . . Connection good so execute query
                if (manager.IsConnected)
                {
                    // No clause is built, so companyCode plays no part in the query and every
                    // TaxRate is returned.
                    return manager.GetEntities<TaxRate>(strategy);

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");

            }

            return new EntityList<TaxRate>();
        }

        /// <summary>
        /// Multiple ID find for TaxRates
        /// </summary>
        /// <param name="manager">Entity Framework Persistence Manager</param>
        /// <param name="idList">List of IDs to find</param>
        /// <param name="logger">Logging service</param>
        /// <param name="strategy">Query strategy</param>
        /// <param name="exCoreInfo">Basic information - CoreValues</param>
        public EntityList<TaxRate> GetByIdList
        (
            PersistenceManager manager,
            List<long> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo
        )
        {
            // Ids are fetched 50 at a time and the chunk results are merged here; a chunk that
            // fails is logged in GetByIdList_retrieve and adds nothing.
            EntityList<TaxRate> results = new EntityList<TaxRate>();
            try
            {

                int count = 50; //--retrieve em in chunks
                // The copy keeps RemoveRange from changing the caller's list; a null idList throws
                // here, is logged, and gives an empty result.
                idList = idList.ToList();
                // With 101 ids the chunks are 50 and 50, and the last id goes through the call
                // after the loop.
                while (idList.Count > count)
                {
                    //--get 50
                    List<long> subList = new List<long>();
                    subList = idList.Take(count).ToList();
                    //--remove the first 50
                    idList.RemoveRange(0, count);

                    results.AddRange(GetByIdList_retrieve(manager, subList, logger, strategy, exCoreInfo));

                }

                // Sends the remainder, from 1 to 50 ids, or none when the input was empty.
                results.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }

        /// <summary>
        /// Runs one chunk, filtering on Id alone; an error is logged and an empty list returned so
        /// the remaining chunks still run.
        /// </summary>
        private EntityList<TaxRate> GetByIdList_retrieve
        (
            PersistenceManager manager,
            List<long> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo
        )
        {
            EntityList<TaxRate> results = new EntityList<TaxRate>();
            try
            {
                var query = new RdbQuery(typeof(TaxRate));
                query.AddClause(TaxRateDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                results = PmUtilities.GetEntities<TaxRate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }


        /// <summary>
        /// Iterates over custom search parameters - adds different query clauses 
        /// for each search term provided.
        /// </summary>
        /// <param name="manager">EntityServices PersistenceManager</param>
        /// <param name="searchParams">Collection of search parameters</param>
        /// <param name="logger">Interface to LoggingService implementation</param>
        /// <param name="strategy">LODE or Normal</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>EntityList<TaxRate></returns>
        public EntityList<TaxRate> SearchBy
        (
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // Returned as is when disconnected, when searchParams is not a TaxRateSearchDTO (null
            // included), or after an exception.
            var results = new EntityList<TaxRate>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;

            }

            try
            {
                // . . . . . Ensure param is of proper type
                if (searchParams is TaxRateSearchDTO)
                {
                    try
                    {
                        var count = 0;  // -- for now we are ignoring the intval
                        var localSearchParams = searchParams as TaxRateSearchDTO;
                        var query = new RdbQuery(typeof(TaxRate));
                        // Each field that is set adds its own clause. With no State, no Zip and
                        // OnlySelectable false, the query has no clause and returns every rate.
                        if(!string.IsNullOrWhiteSpace(localSearchParams.State))
                        {
                            query.AddClause(TaxRateDataRow.StateEntityColumn, EntityQueryOp.EQ, localSearchParams.State);
                            ++count;
                        }
                        if(!string.IsNullOrWhiteSpace(localSearchParams.Zip))
                        {
                            // The zip is compared exactly against the ZipCode column; if State is
                            // also set, a rate has to match both.
                            query.AddClause(TaxRateDataRow.ZipCodeEntityColumn, EntityQueryOp.EQ, localSearchParams.Zip);
                            ++count;
                        }
                        // Only this overload filters on ShowInTaxSelection; when OnlySelectable is
                        // false no clause is added, so rates that are not selectable are included.
                        if(localSearchParams.OnlySelectable)
                        {
                            query.AddClause(TaxRateDataRow.ShowInTaxSelectionEntityColumn, EntityQueryOp.EQ, true);
                        }
                        
                        var rates = PmUtilities.GetEntities<TaxRate>(manager, query, strategy);
                        return rates;
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");

            }

            return results;
        }

        #region Passthough Methods
        /// <summary>
        /// INTERFACE METHOD - Iterates over custom search parameters - adds different query clauses for each search term provided.
        /// </summary>
        /// <param name="manager">EntityServices PersistenceManager</param>
        /// <param name="searchParams">Collection of search parameters</param>
        /// <param name="strategy">LODE or Normal</param>
        /// <returns>EntityList<TaxRate></returns>
        public EntityList<TaxRate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            // Returned when the manager is not connected or the DTO is not a TaxRateSearchDTO.
            var results = new EntityList<TaxRate>();
            // Reads the manager's flag directly and logs nothing; with no try, a query exception
            // goes straight to the caller.
            if (!manager.IsConnected)
            {
                return results;

            }

            if (searchParams is TaxRateSearchDTO)
            {

                var count = 0;  // -- for now we are ignoring the intval
                var localSearchParams = searchParams as TaxRateSearchDTO;
                var query = new RdbQuery(typeof(TaxRate));

                if (!String.IsNullOrWhiteSpace(localSearchParams.State))
                {
                    query.AddClause(TaxRateDataRow.StateEntityColumn, EntityQueryOp.EQ, localSearchParams.State);
                    ++count;
                }
                if (!String.IsNullOrWhiteSpace(localSearchParams.Zip))
                {
                    query.AddClause(TaxRateDataRow.ZipCodeEntityColumn, EntityQueryOp.EQ, localSearchParams.Zip);
                    ++count;
                }
                // OnlySelectable is never read here, so this overload returns rates whether or not
                // they are selectable.
                var rates = PmUtilities.GetEntities<TaxRate>(manager, query, strategy);

                return rates;

            }
            return results;
        }
        #endregion

        #region Async Query Methods
        /// <summary>
        /// INTERFACE METHOD - Converts the RdbQuery to an EntityList
        /// </summary>
        /// <param name="manager">EntityServices PersistenceManager</param>
        /// <param name="logger">Interface to LoggingService implementation</param>
        /// <param name="query">EntityServices RdbQuery</param>
        /// <param name="strategy">
        ///     <see cref='IdeaBlade.Persistence.QueryStrategy.Normal'/>
        ///     <see cref='IdeaBlade.Persistence.QueryStrategy.Lode'/>
        ///     <see cref='IdeaBlade.Persistence.QueryStrategy.DataSourceOnly'/>
        /// </param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>List/Collection of Entities</returns>
        /// Get Entities List from query passed in.    
        public EntityList<TaxRate> ToEntityList
        (
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // The same empty list comes back when disconnected and when the query throws.
            var entities = new EntityList<TaxRate>();
            // . . . . .Check DB Connection
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;

            }

            try
            {
                //. . . . . Connection good retrieve Entites using query passed into method
                entities = PmUtilities.GetEntities<TaxRate>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                return entities;
            }
            return entities;
        }

        /// <summary>
        /// Retrieves a tax rate by its state
        /// </summary>
        public TaxRate GetByTaxRateName
        (
            PersistenceManager manager,
            long companyCode,
            long invGroupId,
            string state,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // A disconnected manager gives null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;

            }

            try
            {
                var query = new RdbQuery(typeof(TaxRate));
                // Only the state filters the query; companyCode and invGroupId are accepted but
                // never used. When several rates share a state, GetEntity still returns just one.
                query.AddClause(TaxRateDataRow.StateEntityColumn, EntityQueryOp.EQ, state);
                return manager.GetEntity<TaxRate>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                // Any exception is logged and reported to the caller as null.
                return null;
            }
        }



        public TaxRate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager skips to the null at the end, and this method logs
                // nothing for that case.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(TaxRate));
                    query.AddClause(TaxRateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // The Id clause is run through PmUtilities.GetEntity, and a single TaxRate or
                    // null comes back.
                    return PmUtilities.GetEntity<TaxRate>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paging is left to PmUtilities.GetPages and the PagedRdbQuery's own settings; an empty
        /// list comes back when disconnected or after an error.
        /// </summary>
        public EntityList<TaxRate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TaxRate>();
            }
            try
            {
                return PmUtilities.GetPages<TaxRate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TaxRate>();
        }
        #endregion
    }
}
