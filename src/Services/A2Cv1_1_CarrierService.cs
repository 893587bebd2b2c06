/*
 * Loads carrier entities through a persistence manager the caller passes in: one record by key, a
 * filtered list from a carrier search object, or the results of a plain or paged query the caller
 * built. Each method first asks PmUtilities whether the manager is connected. If it is not, the
 * method logs that and returns null or an empty list without querying. Exceptions are caught and
 * logged, so callers get null or an empty list rather than an error, and cannot tell a failure
 * from no matches.
 */
using System;
using IdeaBlade.Persistence;
using RT2_5.Models;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class A2Cv1_1_CarrierService : IPersistenceService<A2Cv1_1_Carrier>
    {
        /// <summary>
        /// There is nothing to release: the class has no fields, and the manager stays with the
        /// caller.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Builds a query with a single equality clause on the key column and returns what
        /// GetEntity yields. It returns null when the manager is disconnected or the query throws.
        /// </summary>
        public A2Cv1_1_Carrier GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //check if connected
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            //fetch from server
            try
            {
                var carrierQuery = new RdbQuery(typeof(A2Cv1_1_Carrier));

                carrierQuery.AddClause(A2Cv1_1_CarrierDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<A2Cv1_1_Carrier>(carrierQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Only a carrier search object gets past the type test. Any other type, or null, skips the
        /// block and returns the empty list created on entry.
        /// </summary>
        public EntityList<A2Cv1_1_Carrier> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var carriers = new EntityList<A2Cv1_1_Carrier>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return carriers;
            }

            try
            {
                if (searchParams is A2Cv1_1_CarrierSearchDTO)
                {
                    try
                    {
                        var carrierQuery = new RdbQuery(typeof(A2Cv1_1_Carrier));
                        var searchObject = searchParams as A2Cv1_1_CarrierSearchDTO;

                        // Each filter is added only for a positive value, so 0 means no filter on
                        // that column. WebStoreProviderId 7 with Api2CartCredId 0 gives one EQ
                        // clause on the web provider column; both 0 leaves the query with no
                        // clause at all.
                        if (searchObject.WebStoreProviderId > 0) carrierQuery.AddClause(A2Cv1_1_CarrierDataRow.WebProviderIdEntityColumn,
                                EntityQueryOp.EQ, searchObject.WebStoreProviderId);
                        if (searchObject.Api2CartCredId > 0) carrierQuery.AddClause(A2Cv1_1_CarrierDataRow.Api2CartCredIdEntityColumn,
                                EntityQueryOp.EQ, searchObject.Api2CartCredId);

                        return PmUtilities.GetEntities<A2Cv1_1_Carrier>(manager, carrierQuery, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // This catch logs and falls through to the empty list below. The outer
                        // catch covers failures outside this block.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return carriers;
        }

        /// <summary>
        /// Runs the caller's query as given. No clauses are added or checked here.
        /// </summary>
        public EntityList<A2Cv1_1_Carrier> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var carriers = new EntityList<A2Cv1_1_Carrier>();

            //check if connected
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return carriers;
            }

            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Carrier>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return carriers;
        }

        /// <summary>
        /// Works like ToEntityList, but for a paged query, which goes to GetPages with int.MaxValue
        /// as the last argument.
        /// </summary>
        public EntityList<A2Cv1_1_Carrier> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var carriers = new EntityList<A2Cv1_1_Carrier>();

            //check if connected
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return carriers;
            }

            try
            {
                return PmUtilities.GetPages<A2Cv1_1_Carrier>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return carriers;
        }
    }
}
