/*
 * Reads viewWebQtyPushRequest_ASPDNSF entities through an IdeaBlade PersistenceManager in three
 * ways: by Id, by optional filters taken from a search DTO, or by a query the caller built, either
 * plain or paged. Each method catches exceptions, logs them through the supplied logger and then
 * returns null or an empty list instead of throwing. Callers therefore need to check the results.
 * Only GetById and SearchBy check the manager's connection first. The list methods hand the query
 * to PmUtilities directly.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;

namespace EntityServices.Services
{
    public class viewWebQtyPushRequest_ASPDNSFService : IPersistenceService<viewWebQtyPushRequest_ASPDNSF>, IDisposable
    {
           
        public void Dispose()
        {
           
        }
        /// <summary>
        /// Matches on the Id column with a single equality clause, and the caller's strategy is
        /// passed straight to GetEntity.
        /// </summary>
        public viewWebQtyPushRequest_ASPDNSF GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This check runs before any query is built, so a disconnected manager produces one
            // info log and a null result.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    var query = new RdbQuery(typeof(viewWebQtyPushRequest_ASPDNSF)); 
                    query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);


                    return manager.GetEntity<viewWebQtyPushRequest_ASPDNSF>(query, strategy);
                }
                catch (Exception exception)
                {
                    logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception exception)
            {
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached only after an exception has been logged, so a null result here means the
            // lookup failed.
            return null;
        }

        /// <summary>
        /// Each filter that is set adds its own equality clause to one query. For example,
        /// CompanyCode 5, ProductId 0 and IsProcessed true give two clauses, CompanyCode = 5 and
        /// IsProcessed = true. A DTO with no filters set runs the query with no clauses.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_ASPDNSF> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewWebQtyPushRequest_ASPDNSF>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            
            try
            {             
                // A DTO of any other type returns the empty list without querying or logging
                // anything.
                if (searchParams is WebQtyPushRequestSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewWebQtyPushRequest_ASPDNSF));
                        WebQtyPushRequestSearchDTO searchDto = (searchParams as WebQtyPushRequestSearchDTO);

                        // A value of zero or below means this column is not filtered, so only
                        // positive ids narrow the search.
                        if (searchDto.CompanyCode > 0L)
                        {
                            query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDto.CompanyCode);
                        }

                        if (searchDto.InvGroupId > 0L)
                        {
                            query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDto.InvGroupId);
                        }

                        if (searchDto.InvStoreQtyId > 0L)
                        {
                            query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, searchDto.InvStoreQtyId);
                        }

                        if (searchDto.ProductId > 0L)
                        {
                            query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchDto.ProductId);
                        }

                        // A null value leaves both processed and unprocessed rows eligible.
                        if (searchDto.IsProcessed != null)
                        {
                            query.AddClause(viewWebQtyPushRequest_ASPDNSFDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, searchDto.IsProcessed);
                        }

                        // Passes retryCount 1 to PmUtilities along with the caller's strategy.
                        return PmUtilities.GetEntities<viewWebQtyPushRequest_ASPDNSF>(manager, query, strategy, retryCount: 1);
                    }
                    catch (Exception exception)
                    {
                        logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                else
                {
                    return list;
                }
            }
            catch (Exception exception)
            {
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached only after one of the catch blocks has logged, so callers see a failure as
            // an empty list.
            return list;
        }

        /// <summary>
        /// Runs a query built by the caller with no connection check, and returns an empty list if
        /// retrieval throws.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_ASPDNSF> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewWebQtyPushRequest_ASPDNSF>();
            try
            {
                return PmUtilities.GetEntities<viewWebQtyPushRequest_ASPDNSF>(manager, query, strategy, retryCount: 1);
            }
            catch (Exception exception)
            {
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Paged counterpart that takes a PagedRdbQuery and passes int.MaxValue as the last
        /// argument to PmUtilities.GetPages. If retrieval throws, it returns the empty list created
        /// above.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_ASPDNSF> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewWebQtyPushRequest_ASPDNSF>();
            try
            {
                return PmUtilities.GetPages<viewWebQtyPushRequest_ASPDNSF>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception exception)
            {
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;
        }
    }
}
