/*
 * Retrieves Category records through an IdeaBlade PersistenceManager by building RdbQuery clauses
 * on company code, category code, description, department and the inactive flag, then handing the
 * query to PmUtilities or the manager. Most public methods first call PmUtilities.IsConnected and
 * then catch any exception from the query, logging it and returning an empty list, null or zero
 * instead of throwing. GetByIdList splits a long id list into batches of 50, each limited to the
 * caller's company code, and merges the results. GetCategoryItemCount reads a product count from
 * viewCategoryProductCountService. The class keeps no state, so Dispose has nothing to release.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls and managers.
    /// Implementing IDisposable lets callers hold it in a using block, the same way
    /// GetCategoryItemCount holds its helper service.
    /// </summary>
    public class CategoryService : IPersistenceService<Category>, IDisposable
    {

        #region Retrieval Methods

        /// <summary>
        /// Matches every category whose company code equals companyCode. A disconnected manager and
        /// a thrown exception both end at the empty list below, so an empty result does not by
        /// itself mean the company has no categories.
        /// </summary>
        public EntityList<Category> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Category));
                    query.AddClause(CategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<Category>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Category>();
        }

        /// <summary>
        /// Do not rename this method, it is expected to be named this way per the PersistenceService Interface
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public Category GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Category));
                    // Filters by category code alone, with no company clause.
                    // GetByIdList_retrieve, by contrast, also requires the caller's company code.
                    query.AddClause(CategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<Category>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached when the manager is not connected or the query threw, so callers must handle
            // null.
            return null;
        }

        /// <summary>
        /// Fetches categories for a list of codes, all limited to exCoreInfo.CompanyCode. It runs
        /// one In query per batch and appends each batch's rows in batch order.
        /// </summary>
        public EntityList<Category> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Category> results = new EntityList<Category>();
            try
            {
                int maxIds = 50;
                // Works on a copy so the RemoveRange below does not shrink the caller's list. A
                // null idList throws here, and the catch turns that into an empty result.
                idList = idList.ToList();
                //split up query into smaller ones if there are too many Ids
                while (idList.Count > maxIds)
                {
                    List<long> subIdList = idList.Take(maxIds).ToList();
                    idList.RemoveRange(0, maxIds);
                    // A failing batch is logged inside GetByIdList_retrieve and adds nothing,
                    // while the other batches still add their rows.
                    results.AddRange(GetByIdList_retrieve(manager, subIdList, logger, strategy, exCoreInfo));
                }
                results.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));


            }
            catch (Exception ex)
            {
                // Rows from batches that finished before the exception stay in results.
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }

        /// <summary>
        /// Builds one query that requires both the caller's company code and a category code in
        /// idList. GetByIdList keeps idList to at most maxIds entries.
        /// </summary>
        private EntityList<Category> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<Category> results = new EntityList<Category>();
            try
            {
                var query = new RdbQuery(typeof(Category));
                query.AddClause(CategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(CategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.In, idList);
                results = PmUtilities.GetEntities<Category>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return results;
        }

        /// <summary>
        /// Accepts only a CategorySearchDTO. Any other type, or null, skips the query and returns
        /// the empty list. The company code clause is always applied, and each optional filter
        /// below adds another clause to the same query.
        /// </summary>
        public EntityList<Category> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Category> results = new EntityList<Category>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                if (searchParams is CategorySearchDTO)
                {
                    try
                    {
                        int parametersPassed = 0;
                        CategorySearchDTO categorySearchParams = (searchParams as CategorySearchDTO);
                        var query = new RdbQuery(typeof(Category));

                        query.AddClause(CategoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, categorySearchParams.CompanyCode);
                        if (!string.IsNullOrWhiteSpace(categorySearchParams.CategoryName))
                        {
                            // EQ gives an exact match on the description column, not a partial
                            // one.
                            query.AddClause(CategoryDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, categorySearchParams.CategoryName);
                            parametersPassed++;
                        }
                        // A code of zero or less means no filter. The same greater-than-zero rule
                        // applies to DepartmentCode and ExcludeId.
                        if (categorySearchParams.CategoryCode > 0)
                        {
                            query.AddClause(CategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, categorySearchParams.CategoryCode);
                            parametersPassed++;
                        }

                        if (categorySearchParams.DepartmentCode > 0)
                        {
                            query.AddClause(CategoryDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, categorySearchParams.DepartmentCode);
                        }

                        // When ExcludeInactive is false, active and inactive categories are both
                        // returned.
                        if (categorySearchParams.ExcludeInactive)
                        {
                            query.AddClause(CategoryDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            parametersPassed++;
                        }

                        // Leaves one code out of the result. For example, CategoryName "Shoes"
                        // with ExcludeId 7 returns the categories named Shoes other than code 7.
                        if (categorySearchParams.ExcludeId > 0)
                        {
                            query.AddClause(CategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.NE, categorySearchParams.ExcludeId);
                        }

                        results = PmUtilities.GetEntities<Category>(manager, query, strategy);
                        return results;
                    }
                    catch (Exception ex)
                    {
                        // Only a failed query reaches here, so results is still the empty list
                        // created above.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// Runs a query the caller has already built, adding only the connection check and
        /// exception logging.
        /// </summary>
        public EntityList<Category> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Category> results = new EntityList<Category>();
            // This check sits outside the try block, so an exception thrown by IsConnected reaches
            // the caller instead of being logged here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                results = PmUtilities.GetEntities<Category>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        public EntityList<Category> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Category> results = new EntityList<Category>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            try
            {
                // Passes int.MaxValue as the last argument to GetPages.
                results = PmUtilities.GetPages<Category>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }


        #endregion
        #region Specialty Methods
        /// <summary>
        /// Returns the product count for one category. An id of zero or less returns 0 without
        /// querying.
        /// </summary>
        public int GetCategoryItemCount(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            int count = 0;
            try
            {
                if (id > 0)
                {
                    // The helper service is disposed when the block ends.
                    using (var service = new viewCategoryProductCountService())
                    {
                        var searchParams = new viewCategoryProductCountSearchDTO
                        {
                            CategoryCode = id
                        };
                        var filteredQuery = service.SearchBy(manager, searchParams, logger, strategy, exCoreInfo.LoggingLevel);
                        // Takes ProductCount from the first row. A null result, an empty result or
                        // a null first row all give 0.
                        count = filteredQuery?.FirstOrDefault()?.ProductCount ?? 0;

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the count stays 0.
                logger.LogException(ex, exCoreInfo);
            }
            return count;
        }
        #endregion

        #region IDisposable Implementation
        // IDisposable Implementation
        public void Dispose()
        {
            // nothing to dispose  :)
        }
        #endregion
    }
}
