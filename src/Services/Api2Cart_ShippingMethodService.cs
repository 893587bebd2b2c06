/*
 * Reads Api2Cart_ShippingMethod entities through a PersistenceManager passed in on every call; the
 * class keeps no state of its own. GetById, SearchBy and the two ToEntityList methods check the
 * connection through PmUtilities and log and swallow exceptions. On failure they answer with null
 * or an empty list. SearchBy_NoCatch builds the same filtered query as SearchBy but takes the DTO
 * already typed. It tests manager.IsConnected directly, writes no log and lets exceptions reach
 * the caller. Shipping methods can be filtered only by company code and Id.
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
    public class Api2Cart_ShippingMethodService : IPersistenceService<Api2Cart_ShippingMethod>, IDisposable
    {
        /// <summary>
        /// Nothing to release: the service has no fields, and the manager stays owned by the
        /// caller.
        /// </summary>
        public void Dispose()
        {
        }


        /// <summary>
        /// Returns the shipping method whose Id column equals Id. A failed connection check is
        /// logged at info level and gives null. Any exception while building or running the query
        /// is logged and gives null too.
        /// </summary>
        public Api2Cart_ShippingMethod GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(Api2Cart_ShippingMethod));
                    query.AddClause(Api2Cart_ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<Api2Cart_ShippingMethod>(query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, loggingLevel: loggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Accepts only an Api2Cart_ShippingMethodSearchDTO; another type falls through to the
        /// empty list without logging. A company code or Id of zero or below counts as unset and
        /// adds no clause, so a DTO with both unset runs the query with no filter. Example:
        /// CompanyCode 3 and Id 0 give the single clause CompanyCode = 3.
        /// </summary>
        public EntityList<Api2Cart_ShippingMethod> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_ShippingMethod>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is Api2Cart_ShippingMethodSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(Api2Cart_ShippingMethod));

                        var dto = searchParams as Api2Cart_ShippingMethodSearchDTO;

                        if (dto.CompanyCode > 0)
                            query.AddClause(Api2Cart_ShippingMethodDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        if (dto.Id > 0)
                            query.AddClause(Api2Cart_ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);

                        return PmUtilities.GetEntities<Api2Cart_ShippingMethod>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// For callers that handle errors themselves: nothing is caught here. A query failure, or a
        /// null dto once the manager is connected, surfaces as an exception. A disconnected manager
        /// gives an empty list with no log entry, so the caller cannot tell it from a search with
        /// no hits.
        /// </summary>
        public EntityList<Api2Cart_ShippingMethod> SearchBy_NoCatch(PersistenceManager manager, Api2Cart_ShippingMethodSearchDTO dto, QueryStrategy strategy)
        {
            if (!manager.IsConnected)
            {
                return new EntityList<Api2Cart_ShippingMethod>();
            }
            else
            {
                RdbQuery query = new RdbQuery(typeof(Api2Cart_ShippingMethod));

                // Same clause rules as SearchBy; the two methods need to change together for their
                // results to stay alike.
                if (dto.CompanyCode > 0)
                    query.AddClause(Api2Cart_ShippingMethodDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                if (dto.Id > 0)
                    query.AddClause(Api2Cart_ShippingMethodDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);

                return PmUtilities.GetEntities<Api2Cart_ShippingMethod>(manager, query, strategy, 1);
            }
        }

        /// <summary>
        /// Runs the caller's query as given after the connection check; a failed check or any
        /// exception yields an empty list.
        /// </summary>
        public EntityList<Api2Cart_ShippingMethod> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_ShippingMethod>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<Api2Cart_ShippingMethod>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Sends the caller's paged query to PmUtilities.GetPages with int.MaxValue as the last
        /// argument. Failures are logged and give an empty list.
        /// </summary>
        public EntityList<Api2Cart_ShippingMethod> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_ShippingMethod>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetPages<Api2Cart_ShippingMethod>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }
    }
}
