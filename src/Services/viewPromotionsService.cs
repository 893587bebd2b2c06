/*
 * Reads viewPromotion rows through an IdeaBlade PersistenceManager for callers of the
 * IPersistenceService contract. Each method either builds an RdbQuery or receives one, then hands
 * it to PmUtilities or to the manager. Any exception is logged and turned into an empty list or
 * null instead of being rethrown. SearchBy and GetById check manager.IsConnected first, while
 * ToEntityList and ToEntityListPaged run the given query without that check. The class keeps no
 * state between calls.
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
    public class viewPromotionsService : IPersistenceService<viewPromotion>, IDisposable
    {
        /// <summary>
        /// The body is empty because the class has no fields, so disposing releases nothing; it
        /// lets callers wrap the service in a using block.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<viewPromotion> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This empty list is returned when the manager is disconnected, when searchParams is
            // not a viewPromotionSearchDTO, or when the query throws.
            EntityList<viewPromotion> promotionsList = new EntityList<viewPromotion>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return promotionsList;
            }

            try
            {
                // Any other DTO type, and null, skips the search and falls through to the empty
                // list with no log entry.
                if (searchParams is viewPromotionSearchDTO)
                {
                    try
                    {
                        viewPromotionSearchDTO parameters = searchParams as viewPromotionSearchDTO;

                        var query = new RdbQuery(typeof(viewPromotion));
                        //Get By Id Clause
                        if (parameters.Id > 0)
                        {
                            // An Id of 0 or less adds no clause, so the query selects every
                            // viewPromotion row; Id 7 filters the query to the row whose Id is 7.
                            query.AddClause(viewPromotionDataRow.IdEntityColumn, EntityQueryOp.EQ, parameters.Id);
                        }

                        return PmUtilities.GetEntities<viewPromotion>(manager, query, strategy, 1);
                    }
                    catch (Exception x)
                    {
                        // The Id is read through the searchParams interface because parameters is
                        // declared inside the try and is out of scope here.
                        logger.LogException(x, "", "", "", loggingLevel, true, "viewPromotionsService.SearchBy HeadOffice 2.5", $"viewPromotion.Id: {searchParams.Id} ,\r\nException:{x.Message} ,\r\nStack Trace:{x.StackTrace}"
                            , "", "", "SearchBy");
                    }
                }
            }
            catch (Exception x)
            {
                // The outer handler logs without an Id and covers anything thrown outside the
                // inner try.
                logger.LogException(x, "", "", "", loggingLevel, true, "viewPromotionsService.SearchBy HeadOffice 2.5", "viewPromotionsService,\r\nException:" + x.Message + " ,\r\nStack Trace:" + x.StackTrace
                    , "", "", "SearchBy");
            }
            return promotionsList;
        }

        public EntityList<viewPromotion> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPromotion> returnEntityList = new EntityList<viewPromotion>();
            try
            {
                // Runs the caller's query as given, with no connection check; if it throws, the
                // empty list below is returned instead.
                return PmUtilities.GetEntities<viewPromotion>(manager, query, strategy, 1);
            }
            catch (Exception x)
            {
                logger.LogException(x, "", "", "", loggingLevel, true, "viewPromotionsService.ToEntityList HeadOffice 2.5", "Exception:" + x.Message + " ,\r\nStack Trace:" + x.StackTrace
                    , "", "", "ToEntityList");
            }
            return returnEntityList;
        }

        public viewPromotion GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                // Null is returned both for a disconnected manager and after an exception, so only
                // the log entry tells these cases apart.
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewPromotion));
                query.AddClause(viewPromotionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                // Unlike the list methods, this calls manager.GetEntity directly with the query
                // and strategy rather than going through PmUtilities.
                return manager.GetEntity<viewPromotion>(query, strategy);
            }
            catch (Exception x)
            {
                logger.LogException(x, "", "", "", loggingLevel, true, "viewPromotionsService.GetById HeadOffice 2.5", "Exception:" + x.Message + " ,\r\nStack Trace:" + x.StackTrace
                    , "", "", "GetById");
            }
            return null;
        }
        public EntityList<viewPromotion> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPromotion> returnEntityList = new EntityList<viewPromotion>();
            try
            {
                // A PagedRdbQuery goes to PmUtilities.GetPages with int.MaxValue, whereas the list
                // methods pass 1 to GetEntities.
                return PmUtilities.GetPages<viewPromotion>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception x)
            {
                logger.LogException(x, "", "", "", loggingLevel, true, "viewPromotionsService.ToEntityListPaged HeadOffice 2.5", "Exception:" + x.Message + " ,\r\nStack Trace:" + x.StackTrace
                    , "", "", "ToEntityListPaged");
            }
            return returnEntityList;
        }
    }
}
