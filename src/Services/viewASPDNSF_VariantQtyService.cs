/*
 * Reads rows of the viewASPDNSF_VariantQty view through a caller-supplied PersistenceManager. It
 * can fetch one row by Id, run a filtered search from a viewASPDNSF_VariantQtySearchDTO, or run a
 * plain or paged RdbQuery that the caller builds. Each method first checks the manager's
 * connection with PmUtilities.IsConnected; when that check fails, it logs and returns null or an
 * empty EntityList instead of querying. Query exceptions are logged and swallowed, so callers see
 * a failure only as a null or empty result. The class keeps no fields, so one instance can serve
 * any number of managers.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Services
{
    public class viewASPDNSF_VariantQtyService : IPersistenceService<viewASPDNSF_VariantQty>
    {
        /// <summary>
        /// There is nothing to release: no fields are held, and the PersistenceManager arrives with
        /// each call and stays owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }
        public viewASPDNSF_VariantQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // When the manager is not connected, the query is skipped and the caller gets null,
            // the same result as a lookup that throws.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner catch logs any query failure. The outer catch only sees an exception
                // that escapes that handler, such as one thrown by the logging call itself.
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewASPDNSF_VariantQty));
                    query.AddClause(viewASPDNSF_VariantQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    // Returns whatever GetEntity yields for the single Id clause under the
                    // caller's QueryStrategy.
                    viewASPDNSF_VariantQty viewASPDNSF_VariantQty = manager.GetEntity<viewASPDNSF_VariantQty>(query, strategy);

                    return viewASPDNSF_VariantQty;
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }
        public EntityList<viewASPDNSF_VariantQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit and every failure returns the same empty,
            // non-null list.
            EntityList<viewASPDNSF_VariantQty> entityList = new EntityList<viewASPDNSF_VariantQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // A null parameter or any other DTO type skips the query and falls through to the
                // empty list, with no log entry.
                if (searchParams is viewASPDNSF_VariantQtySearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewASPDNSF_VariantQty));

                        viewASPDNSF_VariantQtySearchDTO p = (viewASPDNSF_VariantQtySearchDTO)searchParams;

                        // Each filter is added only when it is set. A CompanyCode of zero or less,
                        // or a null or whitespace Sku or SkuExtended, adds no clause. With none
                        // set, the query has no clauses and asks for every row of the view.
                        // Example: CompanyCode 3, Sku "A1" and a blank SkuExtended give two
                        // clauses, on CompanyCode and Sku.
                        if(p.CompanyCode > 0)
                        {
                            query.AddClause(viewASPDNSF_VariantQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, p.CompanyCode);

                        }

                        if (!string.IsNullOrWhiteSpace(p.Sku))
                        {
                            // This is an exact match; no wildcard or partial matching is applied
                            // to the SKU text.
                            query.AddClause(viewASPDNSF_VariantQtyDataRow.SkuEntityColumn, EntityQueryOp.EQ, p.Sku);

                        }

                        if (!string.IsNullOrWhiteSpace(p.SkuExtended))
                        {
                            query.AddClause(viewASPDNSF_VariantQtyDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, p.SkuExtended);

                        }

                        return PmUtilities.GetEntities<viewASPDNSF_VariantQty>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }

        /// <summary>
        /// Retrieve the entities for the provided query.
        /// </summary>
        public EntityList<viewASPDNSF_VariantQty> ToEntityList(PersistenceManager manager, ILoggingService logger,
                                               RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            // Returned as is, still empty, when the manager is not connected or when GetEntities
            // throws.
            EntityList<viewASPDNSF_VariantQty> entityList = new EntityList<viewASPDNSF_VariantQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewASPDNSF_VariantQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }

        /// <summary>
        /// Loop through the provided query for paged results.
        /// </summary>
        public EntityList<viewASPDNSF_VariantQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
                                               PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<viewASPDNSF_VariantQty> entityList = new EntityList<viewASPDNSF_VariantQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The paging settings come from the caller's PagedRdbQuery, and int.MaxValue is
                // passed as the final GetPages argument.
                entityList = PmUtilities.GetPages<viewASPDNSF_VariantQty>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entityList;
        }
    }
}
