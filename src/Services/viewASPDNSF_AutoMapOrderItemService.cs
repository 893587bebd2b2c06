/*
 * Reads viewASPDNSF_AutoMapOrderItem entities through an IdeaBlade PersistenceManager, either by
 * Id, by optional filters taken from a search DTO, or by running a query the caller built, plain
 * or paged. Each public query method first calls PmUtilities.IsConnected and, when that fails,
 * logs an info message and returns null or an empty list without running any query. Exceptions
 * from the queries are caught and logged through the supplied logger, and the method then returns
 * null or a fresh empty list, so a caller sees an error the same way as an empty result.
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
    public class viewASPDNSF_AutoMapOrderItemService : IPersistenceService<viewASPDNSF_AutoMapOrderItem>
    {
        /// <summary>
        /// Nothing to release: the class has no fields, and the manager and logger arrive as
        /// parameters on each call.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks up the row whose Id equals the given value by calling manager.GetEntity directly,
        /// while the list methods go through PmUtilities. It returns null when not connected or
        /// when the lookup throws.
        /// </summary>
        public viewASPDNSF_AutoMapOrderItem GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The inner catch logs any query failure, so the outer catch only sees an
                // exception thrown by that logging call itself.
                try
                {

                    RdbQuery query = new RdbQuery(typeof(viewASPDNSF_AutoMapOrderItem));
                    query.AddClause(viewASPDNSF_AutoMapOrderItemDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<viewASPDNSF_AutoMapOrderItem>(query, strategy);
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
        /// If searchParams is not a viewASPDNSF_AutoMapOrderItemSearchDTO, including null, nothing
        /// is queried or logged and an empty list is returned.
        /// </summary>
        public EntityList<viewASPDNSF_AutoMapOrderItem> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // vendorsList is returned only on the not-connected path.
            EntityList<viewASPDNSF_AutoMapOrderItem> vendorsList = new EntityList<viewASPDNSF_AutoMapOrderItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                if (searchParams is viewASPDNSF_AutoMapOrderItemSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewASPDNSF_AutoMapOrderItem));

                        viewASPDNSF_AutoMapOrderItemSearchDTO searchParam = searchParams as viewASPDNSF_AutoMapOrderItemSearchDTO;

                        // A CompanyCode of zero or less adds no company clause.
                        if (searchParam.CompanyCode > 0)
                        {
                            query.AddClause(viewASPDNSF_AutoMapOrderItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParam.CompanyCode);
                        }

                        // Null, empty and whitespace-only strings add no clause. For example,
                        // CompanyCode 0, a blank OrderGUID and OrderNumber "1001" give a query
                        // with only the OrderNumber clause.
                        if (!string.IsNullOrWhiteSpace(searchParam.OrderGUID))
                        {
                            query.AddClause(viewASPDNSF_AutoMapOrderItemDataRow.OrderGUIDEntityColumn, EntityQueryOp.EQ, searchParam.OrderGUID);
                        }
                        if (!string.IsNullOrWhiteSpace(searchParam.OrderNumber))
                        {
                            query.AddClause(viewASPDNSF_AutoMapOrderItemDataRow.OrderNumberEntityColumn, EntityQueryOp.EQ, searchParam.OrderNumber);
                        }
                        // Only when the flag is set is a clause comparing ProductId with null
                        // added. When the flag is clear, ProductId is not filtered.
                        if (searchParam.ProductIdNullOnly)
                        {
                            query.AddClause(viewASPDNSF_AutoMapOrderItemDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, null);
                        }

                        // If no filter is set, the query reaches PmUtilities.GetEntities with no
                        // clauses at all.
                        return PmUtilities.GetEntities<viewASPDNSF_AutoMapOrderItem>(manager, query, strategy);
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

            return new EntityList<viewASPDNSF_AutoMapOrderItem>();
        }


        /// <summary>
        /// Runs a query the caller already built. A failure yields an empty list instead of an
        /// exception.
        /// </summary>
        public EntityList<viewASPDNSF_AutoMapOrderItem> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewASPDNSF_AutoMapOrderItem> vendorsList = new EntityList<viewASPDNSF_AutoMapOrderItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                return PmUtilities.GetEntities<viewASPDNSF_AutoMapOrderItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewASPDNSF_AutoMapOrderItem>();
        }

        /// <summary>
        /// Works like ToEntityList but takes a PagedRdbQuery and delegates to PmUtilities.GetPages,
        /// so the query decides which rows form the page.
        /// </summary>
        public EntityList<viewASPDNSF_AutoMapOrderItem> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewASPDNSF_AutoMapOrderItem> vendorsList = new EntityList<viewASPDNSF_AutoMapOrderItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorsList;
            }

            try
            {
                return PmUtilities.GetPages<viewASPDNSF_AutoMapOrderItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewASPDNSF_AutoMapOrderItem>();
        }
    }
}
