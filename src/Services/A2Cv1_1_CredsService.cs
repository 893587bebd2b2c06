/*
 * Loads credential entities through a persistence manager the caller passes in, by key, by a
 * credential search object, or by a plain or paged query built elsewhere. Every call is guarded by
 * the PmUtilities connection check, which logs and returns null or an empty list when the manager
 * is offline. Any exception is logged with blank context strings and turned into the same null or
 * empty result. The class holds no state, so the manager, logger, strategy and logging level must
 * be supplied on each call.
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
    public class A2Cv1_1_CredsService : IPersistenceService<A2Cv1_1_Creds>
    {
        /// <summary>
        /// Empty because no resources are held between calls.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the credential whose key column equals Id. For Id 15 the query carries one
        /// clause, key EQ 15. The result is null if the manager is disconnected or the lookup
        /// throws.
        /// </summary>
        public A2Cv1_1_Creds GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                var carrierQuery = new RdbQuery(typeof(A2Cv1_1_Creds));

                carrierQuery.AddClause(A2Cv1_1_CredsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<A2Cv1_1_Creds>(carrierQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Filters apply only when searchParams is a credential search object. A null or other
        /// object type returns the empty list.
        /// </summary>
        public EntityList<A2Cv1_1_Creds> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var credentials = new EntityList<A2Cv1_1_Creds>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return credentials;
            }

            try
            {
                if (searchParams is A2Cv1_1_CredsSearchDTO)
                {
                    try
                    {
                        var credQuery = new RdbQuery(typeof(A2Cv1_1_Creds));
                        var searchObject = searchParams as A2Cv1_1_CredsSearchDTO;

                        // A provider id of 0 or less adds no clause, so the search then covers
                        // every provider.
                        if (searchObject.WebStoreProviderId > 0) credQuery.AddClause(A2Cv1_1_CredsDataRow.WebStoreProviderIdEntityColumn,
                                EntityQueryOp.EQ, searchObject.WebStoreProviderId);
                        // IsValid is nullable, so null leaves validity unfiltered while false
                        // still adds a clause. WebStoreProviderId 3 with IsValid false therefore
                        // matches only invalid credentials for provider 3.
                        if (searchObject.IsValid.HasValue) credQuery.AddClause(A2Cv1_1_CredsDataRow.IsValidEntityColumn,
                                EntityQueryOp.EQ, searchObject.IsValid);

                        return PmUtilities.GetEntities<A2Cv1_1_Creds>(manager, credQuery, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged here and control drops to the return of the empty
                        // list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return credentials;
        }

        /// <summary>
        /// Executes the caller's query unchanged and returns an empty list if it throws.
        /// </summary>
        public EntityList<A2Cv1_1_Creds> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var credentials = new EntityList<A2Cv1_1_Creds>();

            //check if connected
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return credentials;
            }

            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Creds>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return credentials;
        }

        /// <summary>
        /// The paged path uses GetPages with int.MaxValue as the last argument. Its failure result
        /// matches ToEntityList's: an empty list.
        /// </summary>
        public EntityList<A2Cv1_1_Creds> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var productlist = new EntityList<A2Cv1_1_Creds>();

            //check if connected
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return productlist;
            }

            try
            {
                return PmUtilities.GetPages<A2Cv1_1_Creds>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return productlist;
        }
    }
}
