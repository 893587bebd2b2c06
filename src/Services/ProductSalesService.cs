/*
 * Reads ProductSale entities through a PersistenceManager in several ways: all sales of one
 * company, a filtered search with a ProductSaleSearchDTO, a single sale by id, or a plain or paged
 * query the caller builds. Each method checks the connection through PmUtilities.IsConnected
 * before querying. Exceptions are logged rather than passed to the caller, so failures appear as
 * an empty list or a null sale. SearchBy always filters on company code and adds the id and
 * active-state clauses only when the DTO asks for them. The service keeps no state, so Dispose is
 * empty.
 */
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Windows.Forms.VisualStyles;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class ProductSalesService : IPersistenceService<ProductSale>
    {
        /// <summary>
        /// Returns every sale for one company. The company code clause applies directly to the
        /// ProductSale row, with no subquery through a related entity.
        /// </summary>
        public EntityList<ProductSale> GetByCompanyCode
        (
              PersistenceManager manager
            , long companyCode
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ProductSale>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(ProductSale));
                    query.AddClause(ProductSaleDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    // Goes through PmUtilities.GetEntities with the caller's strategy, as the
                    // other reads in this service do.
                    return PmUtilities.GetEntities<ProductSale>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<ProductSale>();
        }

        /// <summary>
        /// Acts only on a ProductSaleSearchDTO. Any other type, or null, returns an empty list.
        /// </summary>
        public EntityList<ProductSale> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            EntityList<ProductSale> results = new EntityList<ProductSale>() { };
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is ProductSaleSearchDTO)
                {
                    try
                    {
                        int whereCount = 0;
                        ProductSaleSearchDTO finalSearchParams = searchParams as ProductSaleSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(ProductSale));
                        // This clause is added for every search, and whatever value CompanyCode
                        // holds is matched exactly, so a search is always limited to one company.
                        query.AddClause(ProductSaleDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, finalSearchParams.CompanyCode);

                        // An Id of zero or less skips the id clause. For example, CompanyCode 7,
                        // Id 0 and ExcludeInactive true give a query for company 7 with IsActive
                        // true.
                        if (finalSearchParams.Id > 0)
                        {
                            query.AddClause(ProductSaleDataRow.IdEntityColumn, EntityQueryOp.EQ, finalSearchParams.Id);
                            whereCount++;
                        }

                        // When ExcludeInactive is false, no active-state clause is added, so both
                        // active and inactive sales come back.
                        if (finalSearchParams.ExcludeInactive)
                        {
                            query.AddClause(ProductSaleDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
                            whereCount++;
                        }

                        if (whereCount > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<ProductSale>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged here, and the method falls through to return the
                        // empty results list.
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
        /// Runs the caller's query unchanged. Only the connection check and the error logging are
        /// added around it.
        /// </summary>
        public EntityList<ProductSale> ToEntityList
        (
            PersistenceManager manager
            , ILoggingService logger
            , RdbQuery query
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            EntityList<ProductSale> results = new EntityList<ProductSale>() { };
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<ProductSale>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        public void Dispose()
        {
            //Using query strategies so no need to clean up query object
        }

        /// <summary>
        /// Returns the sale with this Id, or null when the manager is not connected or the query
        /// throws.
        /// </summary>
        public ProductSale GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ProductSale));
                    query.AddClause(ProductSaleDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ProductSale>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Delegates paging to PmUtilities.GetPages. Page boundaries come from the PagedRdbQuery
        /// the caller supplies.
        /// </summary>
        public EntityList<ProductSale> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductSale>();
            }
            try
            {
                return PmUtilities.GetPages<ProductSale>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductSale>();
        }
    }
}
