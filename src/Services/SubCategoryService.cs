/*
 * Reads SubCategory rows through an IdeaBlade PersistenceManager, filtering by company code, id,
 * id list, category codes or the fields of a search DTO, and counts active products in one
 * subcategory with a raw SQL passthrough query. Most public methods first check the connection
 * with PmUtilities.IsConnected, then build an RdbQuery with clauses on SubCategoryDataRow columns
 * and hand it to PmUtilities or the manager to run. Exceptions raised while building or running a
 * query are caught and logged through the passed ILoggingService, and the caller gets an empty
 * list, null or zero instead. GetByIdList splits its ids into chunks and merges what
 * GetByIdList_retrieve returns for each one. The class keeps no state between calls, so its
 * methods can be called in any order.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;
using m = RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls; the manager, logger
    /// and strategy all come in as arguments on each call.
    /// </summary>
    public class SubCategoryService : IPersistenceService<SubCategory>, IDisposable
    {
        /// <summary>
        /// Satisfies IDisposable; with no fields there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #region Interface Implementation
        /// <summary>
        /// INTERFACE METHOD - RETRIEVES ALL ENTITIES IN THE SubCategory TABLE THAT MATCH THE PASSED IN COMPANY CODE
        /// </summary>
        /// <returns>EntityList<SubCategory></returns>
        public EntityList<SubCategory> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected the caller gets an empty list, not null, which
                // is the same result the catch path gives.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<SubCategory>();

                }
                //. . . . . Connection good so execute query
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(SubCategory));
                    // The company code is the only filter, so companyCode 7 returns every
                    // SubCategory row whose company code is 7.
                    query.AddClause(SubCategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    var results = PmUtilities.GetEntities<SubCategory>(manager, query, strategy);
                    return results;

                }
            }
            catch (Exception ex)
            {
                // Logs with blank context fields and moves on to the empty-list return below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");

            }

            return new EntityList<SubCategory>();
        }

        /// <summary>
        /// INTERFACE METHOD - RETRIEVES THE ENTITY DEFINED BY THE PASSED IN ID FROM THE SubCategory TABLE
        /// </summary>
        /// <returns>SubCategory</returns>
        public SubCategory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This check sits outside the try, so an exception thrown by it reaches the caller; a
            // disconnected manager gives null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;

            }

            try
            {
                try
                {
                    var query = new RdbQuery(typeof(SubCategory));
                    // Filters on Id alone, with no company code clause, unlike
                    // GetByIdList_retrieve.
                    query.AddClause(SubCategoryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // GetEntity returns a single SubCategory for the query; if either catch runs,
                    // the method returns null below.
                    return manager.GetEntity<SubCategory>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");

            }

            return null;
        }
        #endregion

        /// <summary>
        /// Retrieves all items in the subcategory table that match the given ID list
        /// </summary>
        /// <param name="manager">Persistence manager used to access the database</param>
        /// <param name="idList">Subcategory IDs to retrieve</param>
        /// <param name="logger">Logger service</param>
        /// <param name="strategy">Query strategy</param>
        /// <param name="exCoreInfo">Basic information - CoreValues</param>
        /// <returns>List of entities</returns>
        public EntityList<SubCategory> GetByIdList
        (
            PersistenceManager manager,
            List<long> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo
        )
        {
            // Results build up across chunks. A chunk whose query fails is logged inside
            // GetByIdList_retrieve and adds nothing, so the list can hold only part of the
            // requested ids.
            EntityList<SubCategory> results = new EntityList<SubCategory>();
            try
            {
                // Chunk size; each query sends at most this many ids in its In clause.
                int count = 50; //--retrieve em in chunks

                // ToList makes a copy, so RemoveRange below changes a private list and the
                // caller's list is left as it was; a null idList throws here, is logged, and
                // yields an empty result.
                idList = idList.ToList();
                // With 120 ids the loop sends 50, then 50, and the last 20 go through the call
                // after the loop. With exactly 50 ids the loop is skipped and all 50 go in one
                // call.
                while (idList.Count > count)
                {
                    //--get 50
                    List<long> subList = new List<long>();
                    subList = idList.Take(count).ToList();
                    //--remove the first 50
                    idList.RemoveRange(0, count);

                    results.AddRange(GetByIdList_retrieve(manager, subList, logger, strategy, exCoreInfo));
                }
                // Sends the remainder, from 1 to 50 ids, or an empty list when the input was
                // empty.
                results.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }

        /// <summary>
        /// Grabs all items that match the given category codes
        /// </summary>
        public EntityList<SubCategory> GetByCategoryCodes
        (
            PersistenceManager manager,
            List<long> ids,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // Returns null when disconnected, but an empty list when the query throws, so callers
            // must handle both.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;

            }

            try
            {
                try
                {
                    var query = new RdbQuery(typeof(SubCategory));
                    // The In clause matches any category code in ids, so subcategories of several
                    // categories come back in one list; there is no company code clause here.
                    query.AddClause(SubCategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.In, ids);
                    var results = PmUtilities.GetEntities<SubCategory>(manager, query, strategy);
                    return results;
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");

            }

            return new EntityList<SubCategory>();
        }


        /// <summary>
        /// Runs one chunk: a row must carry the company code from exCoreInfo as well as an Id in
        /// the chunk, so ids that belong to another company are dropped. A failure is logged and an
        /// empty list is returned, which lets GetByIdList go on with the next chunk.
        /// </summary>
        private EntityList<SubCategory> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<SubCategory> results = new EntityList<SubCategory>();
            try
            {
                var query = new RdbQuery(typeof(SubCategory));
                query.AddClause(SubCategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(SubCategoryDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                results = PmUtilities.GetEntities<SubCategory>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }

        /// <summary>
        /// Returns the number of active products in the subcategory, or 0 when no row comes back or
        /// an exception is raised before a value is read.
        /// </summary>
        public int GetSubCategoryItemCount(
            PersistenceManager manager,
            long id,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            var result = 0;
            try
            {
                // Only products whose Inactive column is 0 are counted, and the long id is
                // formatted straight into the SQL text.
                string sql = $"SELECT COUNT(p.Id) FROM Products AS p WHERE p.SubCategoryCode = {id} AND p.Inactive = 0";
                string passThruName = "GetSubCategoryItemCount";
                Type type = null;
                // CreateType's result replaces the variable and supplies the row type for the
                // passthrough query.
                type = EntityTools.CreateType(type, passThruName, LoggingService.Instance, exCoreInfo.LoggingLevel);
                // The passthrough query sends the SQL text as written, and rows come back as
                // DynamicEntity instances of the type built above.
                PassthruRdbQuery query = new PassthruRdbQuery(type, sql);
                IList<DynamicEntity> entityList = manager.GetEntities<DynamicEntity>(query);
                if (entityList != null)
                {
                    if (entityList.Count > 0)
                    {
                        // Each row overwrites result, so the last row wins; a COUNT with no GROUP
                        // BY returns one row, so that row holds the count. A row with an empty
                        // ItemArray gives 0.
                        foreach (var row in entityList)
                        {
                            object[] columnValues = row.ItemArray;
                            // The unboxing cast needs the first column to hold a boxed int. Any
                            // other type throws, the exception is logged, and result keeps the
                            // value it already had.
                            result = (columnValues.Length > 0) ? (int)columnValues[0] : 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs with exCoreInfo and returns result as it stood when the exception was
                // raised.
                logger.LogException(ex, exCoreInfo: exCoreInfo);
            }
            return result;
        }

        #region Passthough Methods

        /// <summary>
        /// Iterates over custom search parameters - adds different query clauses 
        /// for each search term provided.
        /// </summary>
        /// <param name="manager">EntityServices PersistenceManager</param>
        /// <param name="searchParams">Collection of search parameters</param>
        /// <param name="logger">Interface to LoggingService implementation</param>
        /// <param name="strategy">LODE or Normal</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>EntityList<SubCategory></returns>
        public EntityList<SubCategory> SearchBy
        (
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // This empty list is what the caller gets when disconnected, when searchParams is not
            // a SubCategorySearchDTO (null included), or after an exception.
            var results = new EntityList<SubCategory>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;

            }

            try
            {
                // . . . . . Ensure param is of proper type
                if (searchParams is SubCategorySearchDTO)
                {
                    try
                    {
                        var count = 0;  
                        var localSearchParams = searchParams as SubCategorySearchDTO;
                        var query = new RdbQuery(typeof(SubCategory));
                        // The company code clause is always added, so a search stays inside one
                        // company; if no other field is set, every subcategory of that company is
                        // returned.
                        query.AddClause(SubCategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, localSearchParams.CompanyCode);
                        
                        if(!string.IsNullOrWhiteSpace(localSearchParams.SubCategoryName))
                        {
                            // The name is matched against the Description column with EQ, so only
                            // exact matches are returned, not partial ones.
                            query.AddClause(SubCategoryDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, localSearchParams.SubCategoryName);
                            ++count;
                        }
                        // A null, zero or negative category code leaves the category out of the
                        // filter.
                        if(localSearchParams.CategoryCode != null && localSearchParams.CategoryCode > 0)
                        {
                            query.AddClause(SubCategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, localSearchParams.CategoryCode);
                            ++count;
                        }
                        if (localSearchParams.SubCategoryId > 0)
                        {
                            query.AddClause(SubCategoryDataRow.IdEntityColumn, EntityQueryOp.EQ, localSearchParams.SubCategoryId);
                            ++count;
                        }
                        
                        // Adds an Id-not-equal clause, so setting a name together with ExcludeId
                        // 12 finds the subcategories with that name other than 12.
                        if (localSearchParams.ExcludeId > 0)
                        {
                            query.AddClause(SubCategoryDataRow.IdEntityColumn, EntityQueryOp.NE, localSearchParams.ExcludeId);
                        }
                        

                        // Runs with QueryStrategy.Normal whatever strategy was passed in.
                        var subCategories = PmUtilities.GetEntities<SubCategory>(manager, query, QueryStrategy.Normal);
                        return subCategories;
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
        #endregion

        #region Async Query Methods
        /// <summary>
        /// Converts the RdbQuery to an EntityList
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
        public EntityList<SubCategory> ToEntityList
        (
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            // An empty list comes back both when disconnected and when the query throws, and the
            // caller cannot tell either case from a query that matched nothing.
            var entities = new EntityList<SubCategory>();
            // . . . . .Check DB Connection
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;

            }

            try
            {
                //. . . . . Connection good retrieve Entites using query passed into method
                entities = PmUtilities.GetEntities<SubCategory>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                return entities;
            }
            return entities;
        }


        /// <summary>
        /// Starts the fetch and returns at once with the Guid that tags the request; the entities
        /// are not returned by this method. Guid.Empty means starting the request threw. No
        /// connection check is made first.
        /// </summary>
        public async Task<Guid> ToEntityListAsync
        (
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel
        )
        {
            return await Task.Run(() =>
            {
                // A new Guid on each call gives every request its own code, even when several run
                // at the same time.
                var RequestCode = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<SubCategory>(query, strategy, RequestCode);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, extraInfo: "", exCoreInfo: "");
                    return Guid.Empty;
                }
                return RequestCode;
            });
        }

        /// <summary>
        /// Paging is left to PmUtilities.GetPages and the settings the PagedRdbQuery carries; an
        /// empty list comes back when disconnected or after an error.
        /// </summary>
        public EntityList<SubCategory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SubCategory>();
            }
            try
            {
                return PmUtilities.GetPages<SubCategory>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SubCategory>();
        }

        #endregion
    }
}
