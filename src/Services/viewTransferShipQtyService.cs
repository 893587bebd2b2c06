/*
 * Reads rows of the viewTransferShipQty entity through an IdeaBlade PersistenceManager: one row by
 * Id, every row of the view when given a viewTransferShipQtySearchDTO, or the rows of a
 * caller-built RdbQuery, whole or paged. Each public method checks the connection with
 * PmUtilities.IsConnected first. When that check fails, the method logs it and returns null or an
 * empty list. Exceptions are logged with empty context strings and swallowed, so to a caller a
 * failure looks the same as finding nothing.
 */
using System;
using IdeaBlade.Persistence;
using EntityServices.Utilities;
using EntityServices.Interfaces;
using EntityServices.DTO;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    public class viewTransferShipQtyService : IPersistenceService<viewTransferShipQty>, IDisposable
    {
        /// <summary>
        /// No fields or resources are held, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the Id column exactly. Returns null when the manager is disconnected or when the
        /// query throws.
        /// </summary>
        public viewTransferShipQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(viewTransferShipQty));
                    query.AddClause(viewTransferShipQty.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewTransferShipQty>(query, strategy);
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
        /// The DTO's properties are never read. Any viewTransferShipQtySearchDTO returns the whole
        /// view, while any other type or null returns the empty list.
        /// </summary>
        public EntityList<viewTransferShipQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferShipQty> result = new EntityList<viewTransferShipQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewTransferShipQtySearchDTO)
                {
                    // Unlike the other methods, this calls manager.GetEntities directly with only
                    // the strategy, with no query object and no PmUtilities helper.
                    try
                    {
                        // no filters for this view
                        return manager.GetEntities<viewTransferShipQty>(strategy);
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

            return result;
        }

        /// <summary>
        /// Runs the caller's query as given; no clauses are added for this view. Disconnection or
        /// an exception yields an empty list.
        /// </summary>
        public EntityList<viewTransferShipQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferShipQty> result = new EntityList<viewTransferShipQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetEntities<viewTransferShipQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Paged variant of ToEntityList. Which page and how many rows are returned comes from the
        /// PagedRdbQuery passed to PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewTransferShipQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransferShipQty> result = new EntityList<viewTransferShipQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetPages<viewTransferShipQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
    }
}
