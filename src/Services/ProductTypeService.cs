/*
 * Reads ProductType entities through an IdeaBlade PersistenceManager to fulfil
 * IPersistenceService<ProductType>. Each method checks PmUtilities.IsConnected before querying.
 * Most methods build an RdbQuery with equality clauses on company code, type name or id, then run
 * it through PmUtilities or the manager with the caller's QueryStrategy. Exceptions raised in a
 * method's try block are logged with empty extra strings and turned into an empty list or null. No
 * state is kept between calls.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;
using EntityServices.Interfaces;


namespace EntityServices.Services
{
    public partial class ProductTypeService : IPersistenceService<ProductType>, IDisposable
    {
        /// <summary>
        /// Has an empty body, so disposing the service releases nothing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the ProductTypes of companyCode the strategy yields. Any
        /// failure yields an empty list rather than an exception.
        /// </summary>
        public EntityList<ProductType> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                    return new EntityList<ProductType>();
                }

                // After the helper's check, this also reads manager.IsConnected; if it is false,
                // no query runs and the empty list at the end is returned.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(ProductType));
                    // Filters on equality, so a companyCode of 42 yields only the ProductType rows
                    // whose CompanyCode column equals 42.
                    query.AddClause(ProductTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<ProductType>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Logging here covers failures both from the connection check and from the query.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<ProductType>();
        }

        /// <summary>
        /// Accepts only a ProductTypeSearchDTO; a null or different DTO returns the empty list
        /// without querying.
        /// </summary>
        public EntityList<ProductType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductType> values = new();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return values;
            }

            try
            {
                if (searchParams is ProductTypeSearchDTO)
                {
                    try
                    {
                        int andParamCount = 0;

                        ProductTypeSearchDTO? searchParam = searchParams as ProductTypeSearchDTO;

                        RdbQuery query = new(typeof(ProductType));

                        // A blank or whitespace-only DisplayName adds no clause on TypeName.
                        if (!string.IsNullOrWhiteSpace(searchParam.DisplayName))
                        {
                            query.AddClause(ProductTypeDataRow.TypeNameEntityColumn, EntityQueryOp.EQ, searchParam.DisplayName);
                            andParamCount++;
                        }

                        // An Id of 0 or below is treated as unset. For example, Id 7 with
                        // DisplayName "Box" adds both an Id clause and a TypeName clause.
                        if (searchParam.Id > 0)
                        {
                            query.AddClause(ProductTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, searchParam.Id);
                            andParamCount++;
                        }

                        // With neither field set, the query has no clause, so every ProductType
                        // the strategy yields comes back.
                        return PmUtilities.GetEntities<ProductType>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // After this inner catch logs, control leaves both try blocks and returns
                        // the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return values;
        }

        /// <summary>
        /// Runs the caller's query unchanged. It only adds the connection check and the exception
        /// logging.
        /// </summary>
        public EntityList<ProductType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductType> values = new();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return values;
            }

            try
            {
                return PmUtilities.GetEntities<ProductType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return values;
        }

        /// <summary>
        /// Unlike Material's GetById, this writes an info line when not connected and calls
        /// manager.GetEntity directly, without PmUtilities.
        /// </summary>
        public ProductType GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                RdbQuery query = new(typeof(ProductType));
                query.AddClause(ProductTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<ProductType>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Pagination comes from the PagedRdbQuery via PmUtilities.GetPages. When not connected or
        /// on an exception, the result is a new empty list.
        /// </summary>
        public EntityList<ProductType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductType>();
            }
            try
            {
                return PmUtilities.GetPages<ProductType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductType>();
        }
    }
}
