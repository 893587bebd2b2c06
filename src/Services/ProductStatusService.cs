/*
 * Reads ProductStatus entities by company code, by id, by a ProductTypeSearchDTO, or by a query
 * the caller builds, plain or paged. Every method takes a logger and first checks the connection
 * through PmUtilities.IsConnected. When it is down the method logs an info message and returns an
 * empty list or null, and exceptions are logged and replaced by the same fallbacks. The two
 * SearchBy overloads take the same DTO type but build different filters. The typed one always
 * filters on company code and may add the name, while the IDataTransmissionObject one skips a zero
 * company code and ignores DisplayName.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields; each call works only from its arguments.
    /// </summary>
    public class ProductStatusService : IPersistenceService<ProductStatus>, IDisposable
    {
        /// <summary>
        /// Empty because there is nothing owned to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns all ProductStatus rows whose company code equals companyCode. The connection
        /// check is inside the try, so an exception thrown by the check itself is also logged and
        /// becomes an empty list.
        /// </summary>
        public EntityList<ProductStatus> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ProductStatus>();
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(ProductStatus))
                        .AddClause(ProductStatus.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<ProductStatus>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductStatus>();
        }

        /// <summary>
        /// Looks up one ProductStatus by its Id column. It returns null when disconnected, on any
        /// exception, or if manager.IsConnected reads false after the utility check.
        /// </summary>
        public ProductStatus GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(ProductStatus))
                           .AddClause(ProductStatus.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<ProductStatus>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// A null searchParams skips the query and returns the empty list without logging.
        /// </summary>
        public EntityList<ProductStatus> SearchBy(PersistenceManager manager, ProductTypeSearchDTO searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var productList = new EntityList<ProductStatus>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productList;
            }

            try
            {
                if (searchParams != null)
                {
                    try
                    {
                        var dto = searchParams;
                        var query = new RdbQuery(typeof(ProductStatus));
                        // Counts the clauses added; company code always counts, so the total is 1
                        // to 3. An explicit And operator is appended only at 3, when both a name
                        // and ExcludeInactive are given.
                        int clausecount = 0;
                        query.AddClause(ProductStatus.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        clausecount++;
                        // Matches the Name column exactly against the DTO's DisplayName; blank or
                        // whitespace-only names add no filter.
                        if (!string.IsNullOrWhiteSpace(searchParams.DisplayName))
                        {
                            query.AddClause(ProductStatus.NameEntityColumn, EntityQueryOp.EQ, dto.DisplayName);
                            clausecount++;
                        }
                        // Adds Inactive == false, so only rows not flagged inactive are returned.
                        if (searchParams.ExcludeInactive)
                        {
                            query.AddClause(ProductStatus.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            clausecount++;
                        }
                        if (clausecount > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }
                        return PmUtilities.GetEntities<ProductStatus>(manager, query, strategy);
                    }
                    catch (Exception ex2)
                    {
                        logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return productList;
        }

        /// <summary>
        /// Accepts only a ProductTypeSearchDTO. A CompanyCode of 0 adds no company filter, so
        /// CompanyCode 0 with ExcludeInactive false builds a query with no clauses at all over
        /// every ProductStatus row.
        /// </summary>
        public EntityList<ProductStatus> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var productList = new EntityList<ProductStatus>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productList;
            }

            try
            {
                // Null or any other DTO type returns the empty list without logging.
                if (searchParams is ProductTypeSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as ProductTypeSearchDTO;
                        var query = new RdbQuery(typeof(ProductStatus));
                        int clausecount = 0;

                        if (dto.CompanyCode != 0)
                        {
                            query.AddClause(ProductStatus.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                            clausecount++;
                        }
                        if (dto.ExcludeInactive)
                        {
                            query.AddClause(ProductStatus.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            clausecount++;
                        }
                        if (clausecount > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<ProductStatus>(manager, query, strategy);
                    }
                    catch (Exception ex2)
                    {
                        logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return productList;
        }

        /// <summary>
        /// Runs a caller-built query and types the rows as ProductStatus. Failures are logged and
        /// become an empty list.
        /// </summary>
        public EntityList<ProductStatus> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var productList = new EntityList<ProductStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return productList;
            }

            try
            {
                return PmUtilities.GetEntities<ProductStatus>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return productList;
        }

        /// <summary>
        /// Delegates paging to PmUtilities.GetPages. Not-connected and exceptions both give a new
        /// empty list.
        /// </summary>
        public EntityList<ProductStatus> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductStatus>();
            }
            try
            {
                return PmUtilities.GetPages<ProductStatus>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductStatus>();
        }
    }
}
