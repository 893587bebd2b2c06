/*
 * Reads viewTransactionSubItems rows through an IdeaBlade PersistenceManager, keyed by
 * transaction: GetById and SearchBy both filter on the TransactionId column. Every query method
 * first checks the connection through PmUtilities.IsConnected. It then builds or receives an
 * RdbQuery and passes it with the caller's QueryStrategy to the manager or to PmUtilities. Calls
 * that fail or find the manager disconnected are logged through the supplied ILoggingService; the
 * single lookup then returns null and the list methods return an empty EntityList.
 * ToEntityListPaged is the paged counterpart, delegating to PmUtilities.GetPages with a
 * PagedRdbQuery.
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
    public class viewTransactionSubItemsService : IPersistenceService<viewTransactionSubItems>
    {

        /// <summary>
        /// No fields are held, so disposal has no work.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Gets the viewTransactionSubItems entity using an ID
        /// </summary>
        public viewTransactionSubItems GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // When the manager is not connected the lookup returns null rather than an entity, so
            // callers must check for null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionSubItems));
                    // The Id argument is matched against the TransactionId column, so it selects
                    // by the owning transaction; GetEntity hands back a single entity for that
                    // match.
                    query.AddClause(viewTransactionSubItemsDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewTransactionSubItems>(query, strategy);
                }
                catch (Exception e)
                {
                    // Query errors are logged, and control falls through to the final return null.
                    logger.LogException(e, String.Empty, String.Empty, String.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<viewTransactionSubItems> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionSubItems> result = new EntityList<viewTransactionSubItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                // A null or differently typed searchParams skips the query and returns the empty
                // list.
                if (searchParams is viewTransactionSubItemsSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewTransactionSubItems));
                        viewTransactionSubItemsSearchDTO passedParams = searchParams as viewTransactionSubItemsSearchDTO;
                        // A TransactionId of 0 or less adds no clause, so the query then covers
                        // every row of the view; a TransactionId of 42 limits it to that
                        // transaction's sub-items.
                        if (passedParams.TransactionId > 0)
                        {
                            query.AddClause(viewTransactionSubItemsDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, passedParams.TransactionId);
                        }
                        return PmUtilities.GetEntities<viewTransactionSubItems>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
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
        /// Executes a caller-built query as it stands; errors are logged and yield an empty list.
        /// </summary>
        public EntityList<viewTransactionSubItems> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionSubItems> result = new EntityList<viewTransactionSubItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<viewTransactionSubItems>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        public EntityList<viewTransactionSubItems> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionSubItems> result = new EntityList<viewTransactionSubItems>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                // Which page comes back, and how many rows it holds, are carried by the
                // PagedRdbQuery the caller supplied; this method adds no clauses.
                EntityList<viewTransactionSubItems> rows = PmUtilities.GetPages<viewTransactionSubItems>(manager, query, strategy);
                return rows;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
    }
}
