/*
 * Reads rows of the viewGetProductForWorkOrder entity through an IdeaBlade PersistenceManager. It
 * offers a lookup by product id, a search driven by a DTO, and plain or paged execution of a query
 * the caller built. Every method first calls PmUtilities.IsConnected; when there is no connection
 * it logs a message and returns null or an empty list instead of querying. Errors raised while
 * querying are caught, logged at the caller's logging level, and turned into that same null or
 * empty result, so callers cannot tell a failure from an empty match. No state is kept between
 * calls.
 */
using DevExpress.XtraPrinting.BarCode;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Printing;
using System.Security.Policy;

namespace EntityServices.Services
{
    public class viewGetProductForWorkOrderService : IPersistenceService<viewGetProductForWorkOrder>
    {
        /// <summary>
        /// Empty because the service owns nothing; the manager and logger arrive as parameters on
        /// each call.
        /// </summary>
        public void Dispose()
        {

        }

        public viewGetProductForWorkOrder GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewGetProductForWorkOrder));
                // The filter is on ProductId, so Id must be a product id, not some other key of
                // the view.
                query.AddClause(viewGetProductForWorkOrderDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);
                // With no matching row, or after a caught exception, the caller receives null.
                viewGetProductForWorkOrder returnedEntity = manager.GetEntity<viewGetProductForWorkOrder>(query, strategy);

                return returnedEntity;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        public EntityList<viewGetProductForWorkOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Allocated up front so that the disconnected, wrong-DTO and failure paths all return
            // a non-null, empty list.
            EntityList<viewGetProductForWorkOrder> returnedEntities = new EntityList<viewGetProductForWorkOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                // A null argument or a DTO of another type skips the query entirely and returns
                // the empty list silently.
                if (searchParams is viewGetProductForWorkOrderSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewGetProductForWorkOrder));

                        viewGetProductForWorkOrderSearchDTO viewGetProductForWorkOrderSearchDTO = (viewGetProductForWorkOrderSearchDTO)searchParams;


                        // A non-positive ProductId leaves the query without a clause, so it
                        // fetches every row; for example, 0 returns the whole view, and 7 returns
                        // only rows with ProductId 7.
                        if (viewGetProductForWorkOrderSearchDTO.ProductId > 0)
                        {
                            query.AddClause(viewGetProductForWorkOrderDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, viewGetProductForWorkOrderSearchDTO.ProductId);
                        }

                        // Overwrites the empty list only when GetEntities returns; a throw leaves
                        // it empty and is logged by the inner catch.
                        returnedEntities = PmUtilities.GetEntities<viewGetProductForWorkOrder>(manager, query, strategy);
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
            return returnedEntities;
        }

        /// <summary>
        /// Executes whatever query the caller supplies, with no filter added and no check of the
        /// type it targets.
        /// </summary>
        public EntityList<viewGetProductForWorkOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewGetProductForWorkOrder> returnedEntities = new EntityList<viewGetProductForWorkOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                return PmUtilities.GetEntities<viewGetProductForWorkOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Only reached after an exception was logged; the result is then the empty list.
            return returnedEntities;
        }
        /// <summary>
        /// Page size and position live in the PagedRdbQuery; this wrapper adds only the connection
        /// check and exception logging around GetPages.
        /// </summary>
        public EntityList<viewGetProductForWorkOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewGetProductForWorkOrder> returnedEntities = new EntityList<viewGetProductForWorkOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                return PmUtilities.GetPages<viewGetProductForWorkOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnedEntities;
        }
    }
}
