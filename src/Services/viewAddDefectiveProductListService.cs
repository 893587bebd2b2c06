/*
 * Reads rows of viewAddDefectiveProductList, keyed and filtered by ProductId, through a
 * PersistenceManager passed in on each call. The class has no state, and Dispose does nothing.
 * Every method checks the connection before querying. Any exception is logged at the caller's
 * loggingLevel and turned into a null result from GetById or an empty list from the other methods,
 * so callers must handle both outcomes.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
namespace EntityServices.Services
{
    public class viewAddDefectiveProductListService : IPersistenceService<viewAddDefectiveProductList>
    {
        public void Dispose() { }
        /// <summary>
        /// The Id argument is compared with the ProductId column, so GetById(pm, 7, ...) asks for
        /// the row whose ProductId is 7. It returns null when the manager is disconnected or when
        /// the query throws.
        /// </summary>
        public viewAddDefectiveProductList GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(viewAddDefectiveProductList));

                query.AddClause(viewAddDefectiveProductListDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewAddDefectiveProductList>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        /// <summary>
        /// Only a viewAddDefectiveProductListSearchDTO is accepted. A null value or any other DTO
        /// type yields the empty list without logging anything here.
        /// </summary>
        public EntityList<viewAddDefectiveProductList> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewAddDefectiveProductList> newList = new EntityList<viewAddDefectiveProductList>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                if (searchParams is viewAddDefectiveProductListSearchDTO)
                {


                    try
                    {
                        var query = new RdbQuery(typeof(viewAddDefectiveProductList));

                        var searchValues = searchParams as viewAddDefectiveProductListSearchDTO;

                        // ProductId is the only filter, and it applies only above zero. A
                        // ProductId of 0 leaves the query with no clauses, while 7 limits it to
                        // ProductId 7, the same row GetById selects but returned as a list.
                        if (searchValues.ProductId > 0)
                        {
                            query.AddClause(viewAddDefectiveProductListDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchValues.ProductId);
                        }
                        return PmUtilities.GetEntities<viewAddDefectiveProductList>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and control falls to the final return of the empty
                        // list, so callers cannot tell a failure from a search with no matches.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Runs the caller's RdbQuery as given through PmUtilities.GetEntities with the literal 1.
        /// The empty list covers both a disconnected manager and an error.
        /// </summary>
        public EntityList<viewAddDefectiveProductList> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewAddDefectiveProductList> newList = new EntityList<viewAddDefectiveProductList>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetEntities<viewAddDefectiveProductList>(manager, query, strategy, 1);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Paged counterpart that passes the PagedRdbQuery and Int32.MaxValue to
        /// PmUtilities.GetPages, with the same empty-list fallback.
        /// </summary>
        public EntityList<viewAddDefectiveProductList> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewAddDefectiveProductList> newList = new EntityList<viewAddDefectiveProductList>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetPages<viewAddDefectiveProductList>(manager, query, strategy, Int32.MaxValue);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
    }
}
