/*
 * Runs read queries for OctopusProduct entities through a caller-supplied IdeaBlade
 * PersistenceManager. It follows the same pattern as the order queries: build an RdbQuery, run it
 * through PmUtilities or manager.GetEntity, and on a failed connection check or a caught exception
 * return an empty list or null. Unlike the order queries, the logged methods pass true and a
 * detail string with the method label, the exception message and the stack trace to LogException.
 * The paged method is the exception and uses the short overload. One lookup matches on
 * WebProductId rather than Id and, having no try block, lets exceptions through.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields; every call depends only on its arguments and the manager's own state.
    /// </summary>
    public class OctopusProductsService:IPersistenceService<OctopusProduct>
    {
        /// <summary>
        /// Nothing to release, because the manager belongs to the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every product with the given company code. A failed connection check and a
        /// caught exception both yield a new empty list.
        /// </summary>
        public EntityList<OctopusProduct> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OctopusProduct>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(OctopusProduct));

                    query.AddClause(OctopusProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    var result = PmUtilities.GetEntities<OctopusProduct>(manager, query, strategy, 1);

                    return result;
                }


            }
            catch (Exception ex)
            {
                // The detail string carries the company code, so the log shows which company's
                // lookup failed.
                logger.LogException(ex, "", "", "", loggingLevel, true, $"OctopusProductService.GetByCompanyCode HeadOffice 2.5", $"CompanyCode: {companyCode} ,\r\nException:{ex.Message} ,\r\nStack Trace:{ex.StackTrace}");
            }
            return new EntityList<OctopusProduct>();
        }

        /// <summary>
        /// Handles only an OctopusProductSearchDTO; other types, or null, return the empty list.
        /// The query always filters by company code and adds an exact Sku match only when Sku has
        /// non-whitespace text.
        /// </summary>
        public EntityList<OctopusProduct> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<OctopusProduct>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {

                if (searchParams is OctopusProductSearchDTO)
                {
                    try
                    {
                        var searchDTO = searchParams as OctopusProductSearchDTO;

                        var query = new RdbQuery(typeof(OctopusProduct));

                        query.AddClause(OctopusProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);

                        // A Sku of null, "" or "   " adds no clause, so every product of the
                        // company is returned.
                        if (!string.IsNullOrWhiteSpace(searchDTO.Sku))
                        {
                            query.AddClause(OctopusProductDataRow.SkuEntityColumn, EntityQueryOp.EQ, searchDTO.Sku);
                        }

                        var resultList = PmUtilities.GetEntities<OctopusProduct>(manager, query, strategy, 1);

                        return resultList;
                    }
                    catch (Exception ex)
                    {
                        // The detail text reads searchParams.DisplayName, which is known to be
                        // non-null here because the type check passed.
                        logger.LogException(ex, "", "", "", loggingLevel, true, $"OctopusProductService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"OctopusProductService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }

            return result;
        }

        /// <summary>
        /// Runs the caller's query unchanged; returns an empty list when not connected or on a
        /// caught exception.
        /// </summary>
        public EntityList<OctopusProduct> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<OctopusProduct>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                var newEntities = PmUtilities.GetEntities<OctopusProduct>(manager, query, strategy, 1);
                return newEntities;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"OctopusProductService.ToEntityList HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Looks up one product by Id; returns null when not connected or when the lookup throws
        /// and is logged.
        /// </summary>
        public OctopusProduct GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(OctopusProduct));

                query.AddClause(OctopusProductDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                var result = manager.GetEntity<OctopusProduct>(query, strategy);

                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"OctopusProductService.GetById HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Matches the WebProductId column, not Id. It returns null without querying when the
        /// manager is disconnected. With no try block, query exceptions reach the caller.
        /// </summary>
        public OctopusProduct GetByOcopusProductId(PersistenceManager manager, long id, QueryStrategy strategy)
        {
            if (!manager.IsConnected)
            {
                return null;
            }

            var query = new RdbQuery(typeof(OctopusProduct));

            query.AddClause(OctopusProductDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, id);

            var result = manager.GetEntity<OctopusProduct>(query, strategy);

            return result;
        }

        /// <summary>
        /// Delegates paging to PmUtilities.GetPages; a caught exception is logged and an empty list
        /// is returned.
        /// </summary>
        public EntityList<OctopusProduct> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OctopusProduct>();
            }
            try
            {
                return PmUtilities.GetPages<OctopusProduct>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OctopusProduct>();
        }
    }
}
