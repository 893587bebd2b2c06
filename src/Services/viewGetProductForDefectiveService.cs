/*
 * Reads rows of the viewGetProductForDefective entity through an IdeaBlade PersistenceManager. It
 * can look up a row by product id, run a search built from a DTO, or run a query the caller built,
 * either whole or paged. Each method first checks the connection with PmUtilities.IsConnected; if
 * it is down, the method logs that and returns null or an empty list without querying. Exceptions
 * raised while querying are logged at the caller's logging level and become the same null or empty
 * result, so a failure looks like no match. The class keeps no state, so its methods can be called
 * in any order.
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
    public class viewGetProductForDefectiveService : IPersistenceService<viewGetProductForDefective>
    {
        /// <summary>
        /// Nothing to release: the manager and logger are passed in on each call and never stored.
        /// </summary>
        public void Dispose()
        {

        }

        public viewGetProductForDefective GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewGetProductForDefective));
                // Id is matched against the ProductId column, so the lookup key is the product id.
                query.AddClause(viewGetProductForDefectiveDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);
                // The caller's strategy is passed through unchanged; no match or a caught
                // exception both give null.
                viewGetProductForDefective returnedEntity = manager.GetEntity<viewGetProductForDefective>(query, strategy);

                return returnedEntity;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        public EntityList<viewGetProductForDefective> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so that every exit path, including failures,
            // returns a non-null list.
            EntityList<viewGetProductForDefective> returnedEntities = new EntityList<viewGetProductForDefective>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                // Any other DTO type, or null, fails this test and yields the empty list without a
                // query or a log entry.
                if (searchParams is viewGetProductForDefectiveSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewGetProductForDefective));

                        viewGetProductForDefectiveSearchDTO viewGetProductForDefectiveSearchDTO = (viewGetProductForDefectiveSearchDTO)searchParams;


                        // A ProductId of zero or less adds no clause, so the query is unfiltered
                        // and returns every row of the view; for example, 0 returns all rows,
                        // while 42 returns only rows whose ProductId is 42.
                        if (viewGetProductForDefectiveSearchDTO.ProductId > 0)
                        {
                            query.AddClause(viewGetProductForDefectiveDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, viewGetProductForDefectiveSearchDTO.ProductId);
                        }

                        // On success this replaces the empty list; if GetEntities throws, the
                        // empty list stays and the inner catch logs the error.
                        returnedEntities = PmUtilities.GetEntities<viewGetProductForDefective>(manager, query, strategy);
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
        /// Runs the caller's query as given; nothing checks that it targets this entity type or
        /// adds any filter.
        /// </summary>
        public EntityList<viewGetProductForDefective> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewGetProductForDefective> returnedEntities = new EntityList<viewGetProductForDefective>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                return PmUtilities.GetEntities<viewGetProductForDefective>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a caught exception, so the caller gets an empty list instead of a
            // throw.
            return returnedEntities;
        }
        /// <summary>
        /// Paging settings come entirely from the PagedRdbQuery; GetPages does the work, and this
        /// method adds only the connection check and error logging.
        /// </summary>
        public EntityList<viewGetProductForDefective> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewGetProductForDefective> returnedEntities = new EntityList<viewGetProductForDefective>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnedEntities;
            }

            try
            {
                return PmUtilities.GetPages<viewGetProductForDefective>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnedEntities;
        }
    }
}
