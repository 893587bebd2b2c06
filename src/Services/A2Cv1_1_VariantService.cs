/*
 * Looks up A2Cv1_1_Variant rows through an IdeaBlade PersistenceManager: by Id, by optional search
 * filters, or by a query the caller has already built (plain or paged). Each lookup method first
 * checks the connection with PmUtilities.IsConnected. When there is no connection it logs an info
 * message and returns null or an empty list instead of querying. Query exceptions are caught and
 * handed to the logger, so a caller gets the same null or empty result for a dropped connection
 * and for a failed query. The class keeps no state, so an instance can serve any number of calls.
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
    public class A2Cv1_1_VariantService : IPersistenceService<A2Cv1_1_Variant>
    {
        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Builds a single-clause query on the Id column and asks the manager for one entity. The
        /// QueryStrategy passed in decides how IdeaBlade satisfies the query.
        /// </summary>
        public A2Cv1_1_Variant GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(A2Cv1_1_Variant));
                query.AddClause(A2Cv1_1_VariantDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<A2Cv1_1_Variant>(query, strategy);
            }
            catch (Exception ex)
            {
                // The exception is logged with empty context strings and the method falls back to
                // null, so nothing propagates to the caller.
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                return null;
            }
        }

        public EntityList<A2Cv1_1_Variant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit and every failure returns an empty list
            // rather than null.
            EntityList<A2Cv1_1_Variant> retval = new EntityList<A2Cv1_1_Variant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                // A null or differently typed DTO fails this test and falls through to the empty
                // list without anything being logged.
                if (searchParams is A2Cv1_1_VariantSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(A2Cv1_1_Variant));
                        var sparams = searchParams as A2Cv1_1_VariantSearchDTO;
                        // Each filter is added only for a positive value, so 0 means "no filter".
                        // With all three at 0 the query has no clauses and returns every variant.
                        // For example, WebStoreProviderId 7, A2CCartCredId 0 and A2CProductId 12
                        // produce two clauses, one on provider 7 and one on product 12.
                        if (sparams.WebStoreProviderId > 0)
                        {
                            query.AddClause(A2Cv1_1_VariantDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, sparams.WebStoreProviderId);
                        }
                        if (sparams.A2CCartCredId > 0)
                        {
                            // The DTO's A2CCartCredId property is matched against the
                            // Api2CartCredId column.
                            query.AddClause(A2Cv1_1_VariantDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, sparams.A2CCartCredId);
                        }
                        if (sparams.A2CProductId > 0)
                        {
                            query.AddClause(A2Cv1_1_VariantDataRow.A2CProductIdEntityColumn, EntityQueryOp.EQ, sparams.A2CProductId);
                        }
                        return PmUtilities.GetEntities<A2Cv1_1_Variant>(manager, query, strategy);
                    }
                    catch (System.Exception searchEx)
                    {
                        logger.LogException(searchEx, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Runs a query built by the caller, so its filters, ordering and spans are the caller's
        /// choice. This method only adds the connection check and the error handling.
        /// </summary>
        public EntityList<A2Cv1_1_Variant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<A2Cv1_1_Variant> retval = new EntityList<A2Cv1_1_Variant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Variant>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Same as ToEntityList, except that it hands a PagedRdbQuery to PmUtilities.GetPages,
        /// which does the paging.
        /// </summary>
        public EntityList<A2Cv1_1_Variant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<A2Cv1_1_Variant> retval = new EntityList<A2Cv1_1_Variant>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                return PmUtilities.GetPages<A2Cv1_1_Variant>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }
    }
}
