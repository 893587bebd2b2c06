/*
 * Reads viewProductListHO records through an IdeaBlade PersistenceManager. It can fetch one record
 * by Id, filter by a search DTO, or run an RdbQuery or PagedRdbQuery that the caller builds. Each
 * public query method first checks the manager with PmUtilities.IsConnected. If that check fails,
 * GetById logs and returns null, and the list methods log and return an empty list. Exceptions are
 * logged through the ILoggingService at the given level and not rethrown. The class keeps no state
 * between calls: the manager, logger, strategy and level come in as arguments each time.
 */
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using Microsoft.Win32;
using EntityServices.DTO;

#pragma warning disable CS1591   // Suppress warnings for missing XML comments in auto-generated code
namespace EntityServices.Services
{
	/// <summary>
	/// Holds no fields, so nothing carries over from one call to the next and one instance can
	/// serve any number of calls.
	/// </summary>
	public class viewProductListHOService : IPersistenceService<viewProductListHO>
	{
	    #region Instantiation
		#endregion

		/// <summary>
		/// Nothing to release, because the persistence manager is passed into each call and never
		/// stored here.
		/// </summary>
		public void Dispose()
		{
		}

        #region Get by Id
        /// <summary>
        /// Retrieve the specified viewProductListHO by Id using the given query strategy
        /// </summary>
		/// <param name="manager">persistence manager</param>
		/// <param name="Id">viewProductListHO Id</param>
		/// <param name="logger">ILoggingService object</param>
		/// <returns>viewProductListHO</returns>
		public viewProductListHO GetById(PersistenceManager manager,  long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            // The connection check runs before any query is built, so a disconnected manager gives
            // a logged message and a null result instead of an exception.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            
            // Stays null if building or running the query throws, so callers must handle a null
            // return on failure as well as on a failed connection check.
            viewProductListHO entity = null;

            try
            {
                // Any exception from building the query or from GetEntity is caught here and
                // logged.
                try
                {
                    var idGetQuery = new RdbQuery(typeof(viewProductListHO)); //calling constructor
                    
                    // An equality clause on the Id column limits the query to the row whose Id
                    // matches the argument.
                    idGetQuery.AddClause(viewProductListHODataRow.IdEntityColumn, EntityQueryOp.EQ, Id); 

                    // GetEntity returns a single entity for the query, and the caller's
                    // QueryStrategy decides where it is read from.
                    entity = manager.GetEntity<viewProductListHO>(idGetQuery, strategy); 
                }
                catch (Exception ex) {
                    // The three context arguments are passed as empty strings. The exception is
                    // only logged, so execution falls through and returns whatever entity holds,
                    // which is null here.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entity; 
        }
        #endregion

        #region Search By parameters
		/// <summary>
		/// Turns the set fields of a viewProductListHOSearchDTO into clauses on one RdbQuery. A
		/// field that is left unset adds no clause.
		/// </summary>
		public EntityList<viewProductListHO> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductListHO>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Only viewProductListHOSearchDTO is understood here. Any other DTO type, or null,
                // fails the type test, so the empty list is returned and no query runs.
                if (searchParams is DTO.viewProductListHOSearchDTO)
                { 
                    try
                    {
                        var searchQuery = new RdbQuery(typeof(viewProductListHO));

                        var entityParams = searchParams as DTO.viewProductListHOSearchDTO;

                        // Add any search input clauses as neccessary for the given entity
                        if (!String.IsNullOrWhiteSpace(entityParams.Sku))
                             searchQuery.AddClause(viewProductListHODataRow.SkuEntityColumn, EntityQueryOp.EQ, entityParams.Sku);
                        
                        // Comparing with true means false, or null if the property is nullable,
                        // adds no clause. When it is true, only rows whose Inactive column is
                        // false are returned.
                        if(entityParams.ExcludeInactive == true)
                             searchQuery.AddClause(viewProductListHODataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                            
                        // GT is strictly greater, so a row whose ModifyDate equals the given
                        // Modifydate is not returned; only rows changed after it are.
                        if (entityParams.Modifydate != null)
                             searchQuery.AddClause(viewProductListHODataRow.ModifyDateEntityColumn, EntityQueryOp.GT, entityParams.Modifydate);

                        // If the DTO sets no filters, the query has no clauses and reads every
                        // viewProductListHO row.
                        entityList = PmUtilities.GetEntities<viewProductListHO>(manager, searchQuery, strategy); 
                    }
                    catch (Exception ex) {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // If GetEntities threw, this is still the empty list created at the start. An error
            // can then only be told apart from an empty result through the log.
            return entityList; 
        }
        #endregion

        #region To Entity List
        /// <summary>
        /// Accepts an RdbQuery and returns an entity list
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="logger">ILoggingService object</param>
        /// <param name="query">RdbQuery query</param>
        /// <returns>an entity list</returns>
        public EntityList<viewProductListHO> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductListHO>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The query runs exactly as the caller built it; this method adds no clauses of
                // its own.
                entityList = PmUtilities.GetEntities<viewProductListHO>(manager, query, strategy); 
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList; 
        }
        #endregion

        #region To Entity List Paged
        /// <summary>
        /// Accepts an PagedRdbQuery and returns for all page and returns an entity list
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="logger">ILoggingService object</param>
        /// <param name="query">PagedRdbQuery query</param>
        /// <returns>an entity list</returns>
        public EntityList<viewProductListHO> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductListHO>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // No page limit is passed here, unlike the overload below that hands maxPages to
                // GetPages.
                entityList = PmUtilities.GetPages<viewProductListHO>(manager, query, strategy); 
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList; 
        }

        /// <summary>
        /// Accepts an PagedRdbQuery and returns for a designated number of pages
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="logger">ILoggingService object</param>
        /// <param name="query">PagedRdbQuery query</param>
        /// <param name="maxPages">Max number of pages to retreive</param>
        /// <returns>an entity list</returns>
        public EntityList<viewProductListHO> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel, Int32 maxPages)
        {
            var entityList = new EntityList<viewProductListHO>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // maxPages is passed straight through, so how zero or a negative value is treated
                // is decided by PmUtilities.GetPages.
                entityList = PmUtilities.GetPages<viewProductListHO>(manager, query, strategy, maxPages); 
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList; 
        }
        #endregion
    }
}
#pragma warning restore CS1591
