/*
 * Reads viewHeldSalesDetail rows through an IdeaBlade PersistenceManager, by id, by a search DTO
 * filtered on inventory group, or by a plain or paged query from the caller. Each method checks
 * the connection through PmUtilities.IsConnected before querying, logs any exception at the given
 * level instead of throwing, and then returns null from GetById or an empty list from the others.
 * The class holds no state.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewHeldSalesDetailService : IPersistenceService<viewHeldSalesDetail>
    {
        /// <summary>
        /// Nothing is held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks up the one row with a matching Id; both a lost connection and a thrown exception
        /// give null.
        /// </summary>
        public viewHeldSalesDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewHeldSalesDetail));
                query.AddClause(viewHeldSalesDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewHeldSalesDetail>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Flexible search method that applies filters based on non-zero values in the DTO
        /// </summary>
        public EntityList<viewHeldSalesDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts as an empty list, which is returned on a lost connection, on a DTO of another
            // type or null, or on a query failure.
            var entityList = new EntityList<viewHeldSalesDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is viewHeldSalesDetailSearchDTO filter)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewHeldSalesDetail));

                        // InvGroupId is the only filter; zero or negative adds no clause, so
                        // InvGroupId 0 leaves the query without clauses while InvGroupId 12
                        // filters on InvGroupId = 12.
                        if (filter.InvGroupId > 0)
                        {
                            query.AddClause(viewHeldSalesDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, filter.InvGroupId);
                        }

                        // The result comes straight from GetEntities; the inner catch logs a query
                        // failure and control falls through to the empty list below.
                        return PmUtilities.GetEntities<viewHeldSalesDetail>(manager, query, strategy, 1);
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

            return entityList;
        }

        /// <summary>
        /// Returns an EntityList of viewHeldSalesDetail filtered by provided query
        /// </summary>
        public EntityList<viewHeldSalesDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs the caller's query unchanged and returns what GetEntities yields, or the empty
            // list on a lost connection or an exception.
            var entityList = new EntityList<viewHeldSalesDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewHeldSalesDetail>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        public EntityList<viewHeldSalesDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewHeldSalesDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Uses GetPages with int.MaxValue as the last argument, where ToEntityList uses
                // GetEntities with 1.
                entityList = PmUtilities.GetPages<viewHeldSalesDetail>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
    }
}
