using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Stateless: the manager and logger stay owned by the caller, so Dispose has nothing to free.
    /// Every method reports trouble by logging and returning null or an empty list, never by
    /// throwing.
    /// </summary>
    public class A2Cv1_1_ShipmentService : IPersistenceService<A2Cv1_1_Shipment>
    {
        /// <summary>
        /// Disposes of A2Cv1_1_ShipmentService. 
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Retrieves a single A2Cv1_1_Shipment from the data source.
        /// </summary>
        /// <param name="manager">The persistance manager that services the fetch.</param>
        /// <param name="Id">The unique identifier for the entity to be retreived.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>a valid A2Cv1_1_Shipment entity with the values found in the database for that id, null if it could not be retrieved.</returns>
        public A2Cv1_1_Shipment GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager returns null before any query is built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(A2Cv1_1_Shipment));
                query.AddClause(A2Cv1_1_ShipmentDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<A2Cv1_1_Shipment>(query, strategy);
            }
            catch (Exception ex)
            {
                // Null here covers a logged exception. Null is also returned above for a
                // disconnected manager, so the two cases look the same to the caller.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Searches the database for matching parameters and returns a valid fetch.
        /// </summary>
        /// <param name="manager">The persistance manager that services the fetch.</param>
        /// <param name="searchParams">An instance of a Data Transmission Object with specified search parameters.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>An entity list contining the valid results for the search parameters.</returns>
        public EntityList<A2Cv1_1_Shipment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A fresh empty list serves every exit that does not reach a successful fetch.
            var returnList = new EntityList<A2Cv1_1_Shipment>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // A null searchParams or another DTO type returns the empty list without logging.
                if (searchParams is DTO.A2Cv1_1_ShipmentSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(A2Cv1_1_Shipment));
                        var parms = searchParams as DTO.A2Cv1_1_ShipmentSearchDTO;
                        // Each id filter is added only for values above zero, and every clause
                        // added must match. For example, WebStoreProviderId 3 with the other two
                        // ids at 0 selects all shipments for provider 3, whatever their
                        // credentials or order. With all three at zero or below, every shipment is
                        // returned.
                        if (parms.WebStoreProviderId > 0)
                        {
                            query.AddClause(A2Cv1_1_ShipmentDataRow.WebStoreProviderIdEntityColumn,EntityQueryOp.EQ,parms.WebStoreProviderId);
                        }

                        if (parms.Api2CartCredId > 0)
                        {
                            query.AddClause(A2Cv1_1_ShipmentDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, parms.Api2CartCredId);
                        }

                        // An A2COrderId of zero means any order, not order zero.
                        if (parms.A2COrderId > 0)
                        {
                            query.AddClause(A2Cv1_1_ShipmentDataRow.A2COrderIdEntityColumn, EntityQueryOp.EQ, parms.A2COrderId);
                        }

                        return PmUtilities.GetEntities<A2Cv1_1_Shipment>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logged and swallowed; execution continues to the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }

        /// <summary>
        /// executes a call to the Persistanec manager to retrieve the query results provided. 
        /// </summary>
        /// <param name="manager">the source of the query execution.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="query">A prepared RdbQuery to call against the data source.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>an EntityList containing the results of the query.</returns>
        public EntityList<A2Cv1_1_Shipment> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_Shipment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Shipment>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }

        /// <summary>
        /// executes a call to the Persistanec manager to retrieve the query results provided. 
        /// </summary>
        /// <param name="manager">the source of the query execution.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="query">A prepared PagedRdbQuery to call against the data source.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>an EntityList containing the results of the query.</returns>
        public EntityList<A2Cv1_1_Shipment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_Shipment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // The paged query runs as given. GetPages receives int.MaxValue here, while the
                // unpaged methods pass 1 to GetEntities.
                return PmUtilities.GetPages<A2Cv1_1_Shipment>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }
    }
}
