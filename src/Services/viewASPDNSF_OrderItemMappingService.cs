/*
 * Reads viewASPDNSF_OrderItemMapping entities through an IdeaBlade PersistenceManager: one row by
 * Id, a filtered list built from a search DTO, or the result of a query supplied by the caller,
 * plain or paged. Before querying, each public query method asks PmUtilities.IsConnected and, on a
 * negative answer, logs an info message and returns null or an empty list. Query exceptions are
 * caught, written to the supplied logger and replaced by null or a new empty list, so callers get
 * no exception and must treat an empty result as possibly an error.
 */
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using EntityServices.DTO;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    public class viewASPDNSF_OrderItemMappingService : IPersistenceService<viewASPDNSF_OrderItemMapping>
    {
        /// <summary>
        /// Empty because the class keeps no state of its own. Manager and logger belong to the
        /// caller for each call.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Fetches the single row with the given Id using manager.GetEntity rather than a
        /// PmUtilities helper. Null comes back when not connected or on an exception.
        /// </summary>
        public viewASPDNSF_OrderItemMapping GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Every statement sits in the inner try, so the outer catch runs only if logging
                // in the inner catch throws.
                try
                {

                    RdbQuery query = new RdbQuery(typeof(viewASPDNSF_OrderItemMapping));
                    query.AddClause(viewASPDNSF_OrderItemMappingDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<viewASPDNSF_OrderItemMapping>(query, strategy);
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
        /// Any searchParams that is not a viewASPDNSF_OrderItemMappingSearchDTO, null included,
        /// skips the query silently and yields an empty list.
        /// </summary>
        public EntityList<viewASPDNSF_OrderItemMapping> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This list is used only as the not-connected result.
            EntityList<viewASPDNSF_OrderItemMapping> vendorsList = new EntityList<viewASPDNSF_OrderItemMapping>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                if (searchParams is viewASPDNSF_OrderItemMappingSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewASPDNSF_OrderItemMapping));

                        viewASPDNSF_OrderItemMappingSearchDTO searchParam = searchParams as viewASPDNSF_OrderItemMappingSearchDTO;

                        // Zero or a negative CompanyCode means the company is not filtered.
                        if (searchParam.CompanyCode > 0)
                        {
                            query.AddClause(viewASPDNSF_OrderItemMappingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParam.CompanyCode);
                        }

                        // Blank strings are ignored. For example, OrderGUID set and OrderNumber
                        // empty give a query with just the OrderGUID clause, plus the company
                        // clause when CompanyCode is positive.
                        if (!string.IsNullOrWhiteSpace(searchParam.OrderGUID))
                        {
                            query.AddClause(viewASPDNSF_OrderItemMappingDataRow.OrderGUIDEntityColumn, EntityQueryOp.EQ, searchParam.OrderGUID);
                        }
                        if (!string.IsNullOrWhiteSpace(searchParam.OrderNumber))
                        {
                            query.AddClause(viewASPDNSF_OrderItemMappingDataRow.OrderNumberEntityColumn, EntityQueryOp.EQ, searchParam.OrderNumber);
                        }
                        // Setting the flag adds a clause comparing ProductId with null. Leaving it
                        // clear adds no ProductId condition.
                        if (searchParam.ProductIdNullOnly)
                        {
                            query.AddClause(viewASPDNSF_OrderItemMappingDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, null);
                        }

                        // With no filter set, the query goes to PmUtilities.GetEntities with no
                        // clauses.
                        return PmUtilities.GetEntities<viewASPDNSF_OrderItemMapping>(manager, query, strategy);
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

            return new EntityList<viewASPDNSF_OrderItemMapping>();
        }


        /// <summary>
        /// Runs a ready-made query for this entity type. Not connected or a failure gives an empty
        /// list.
        /// </summary>
        public EntityList<viewASPDNSF_OrderItemMapping> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewASPDNSF_OrderItemMapping> vendorsList = new EntityList<viewASPDNSF_OrderItemMapping>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                return PmUtilities.GetEntities<viewASPDNSF_OrderItemMapping>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewASPDNSF_OrderItemMapping>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, delegating to PmUtilities.GetPages. Page size and
        /// position come from the PagedRdbQuery.
        /// </summary>
        public EntityList<viewASPDNSF_OrderItemMapping> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewASPDNSF_OrderItemMapping> vendorsList = new EntityList<viewASPDNSF_OrderItemMapping>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                return PmUtilities.GetPages<viewASPDNSF_OrderItemMapping>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewASPDNSF_OrderItemMapping>();
        }
    }
}
