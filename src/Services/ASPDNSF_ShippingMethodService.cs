/*
 * Loads shipping method entities through an IdeaBlade persistence manager in three ways: by id, by
 * company code and id criteria, or by a plain or paged query the caller builds. Each method first
 * checks the connection through PmUtilities.IsConnected. If that check fails, the method returns
 * null or an empty list without querying. Exceptions are logged rather than thrown, so failure
 * reaches callers only as a null or empty result.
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
    /// Implements the persistence service contract for shipping methods. It has no fields, so
    /// nothing is kept between calls and Dispose has nothing to release.
    /// </summary>
    public class ASPDNSF_ShippingMethodService : IPersistenceService<ASPDNSF_ShippingMethod>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the shipping method whose id column equals Id. Returns null when not connected
        /// or when the fetch throws.
        /// </summary>
        public ASPDNSF_ShippingMethod GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                // The outer catch sees only exceptions that escape the inner catch block, such as
                // one thrown while logging.
                try
                {
                    var q = new RdbQuery(typeof(ASPDNSF_ShippingMethod));
                    q.AddClause(ASPDNSF_ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<ASPDNSF_ShippingMethod>(q, strategy);

                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Accepts only an ASPDNSF_ShippingMethodSearchDTO; any other searchParams, null included,
        /// returns the empty list without querying. Unlike the product search, no span is added, so
        /// related entities are not requested with the results.
        /// </summary>
        public EntityList<ASPDNSF_ShippingMethod> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_ShippingMethod> list = new EntityList<ASPDNSF_ShippingMethod>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is ASPDNSF_ShippingMethodSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(ASPDNSF_ShippingMethod));
                        ASPDNSF_ShippingMethodSearchDTO query = searchParams as ASPDNSF_ShippingMethodSearchDTO;

                        // A company code or id of zero or less counts as unset and adds no clause,
                        // so a DTO with neither set sends a query with no clauses from it. For
                        // example, CompanyCode 3 with Id 0 filters on company code alone.
                        if (query.CompanyCode > 0)
                        {
                            q.AddClause(ASPDNSF_ShippingMethodDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, query.CompanyCode);
                        }

                        if (query.Id > 0)
                        {
                            q.AddClause(ASPDNSF_ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, query.Id);
                        }

                        // If this fetch fails, the inner catch logs the error and the method falls
                        // through to the empty list.
                        return PmUtilities.GetEntities<ASPDNSF_ShippingMethod>(manager, q, strategy, 1);

                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Runs the caller's query unchanged, typed as shipping methods. A lost connection or an
        /// exception gives an empty list.
        /// </summary>
        public EntityList<ASPDNSF_ShippingMethod> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_ShippingMethod> list = new EntityList<ASPDNSF_ShippingMethod>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetEntities<ASPDNSF_ShippingMethod>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList that hands the query to PmUtilities.GetPages. Failures
        /// likewise give an empty list.
        /// </summary>
        public EntityList<ASPDNSF_ShippingMethod> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_ShippingMethod> list = new EntityList<ASPDNSF_ShippingMethod>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetPages<ASPDNSF_ShippingMethod>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }
    }
}
