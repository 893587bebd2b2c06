/*
 * Reads viewProductOnOrderQty records through an IdeaBlade PersistenceManager. It can fetch one
 * record by its PkId column, filter by inventory group through a search DTO, or run an RdbQuery or
 * PagedRdbQuery that the caller builds. Each public method first calls PmUtilities.IsConnected. If
 * that fails, the method logs a message and returns null (GetById) or an empty list. Exceptions
 * are logged with the caller's logging level and swallowed, so callers see empty or null results
 * rather than errors.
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
	/// Keeps no state, so each call depends only on its arguments.
	/// </summary>
	public class viewProductOnOrderQtyService : IPersistenceService<viewProductOnOrderQty>
	{
	    #region Instantiation
		#endregion

		/// <summary>
		/// Empty because the class owns nothing; the manager is supplied per call and not kept.
		/// </summary>
		public void Dispose()
		{
		}

        #region Get by Id
        /// <summary>
        /// Retrieve the specified viewProductOnOrderQty by Id using the given query strategy
        /// </summary>
		/// <param name="manager">persistence manager</param>
		/// <param name="Id">viewProductOnOrderQty Id</param>
		/// <param name="logger">ILoggingService object</param>
		/// <returns>viewProductOnOrderQty</returns>
		public viewProductOnOrderQty GetById(PersistenceManager manager,  long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            // Checked before any query is built; a disconnected manager yields a logged message
            // and a null return.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            
            // Remains null when the query throws, so a null return can mean a failed connection
            // check or a logged exception.
            viewProductOnOrderQty entity = null;

            try
            {
                var idGetQuery = new RdbQuery(typeof(viewProductOnOrderQty)); //calling constructor
                
                // This view is keyed on its PkId column rather than an Id column, so the Id
                // argument is matched against PkId.
                idGetQuery.AddClause(viewProductOnOrderQtyDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id); 

                entity = manager.GetEntity<viewProductOnOrderQty>(idGetQuery, strategy); 
            }
            catch (Exception ex) {
                // Logged and not rethrown, so the method still returns entity, which is null after
                // a failure.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entity; 
        }
        #endregion

        #region Search By parameters
		/// <summary>
		/// Builds a query only from a viewProductOnOrderQtySearchDTO; any other input returns the
		/// empty list.
		/// </summary>
		public EntityList<viewProductOnOrderQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductOnOrderQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // A null or differently typed DTO fails this test, so no query runs and the empty
                // list is returned.
                if (searchParams is DTO.viewProductOnOrderQtySearchDTO)
                { 
                    try
                    {
                        var searchQuery = new RdbQuery(typeof(viewProductOnOrderQty));

                        var entityParams = searchParams as DTO.viewProductOnOrderQtySearchDTO;

                        // Add any search input clauses as neccessary for the given entity
                        if (entityParams.InvGroupId > 0)
                             searchQuery.AddClause(viewProductOnOrderQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, entityParams.InvGroupId);

                        // When InvGroupId is zero or negative no clause was added, so every row is
                        // read. A value such as 5 limits the result to rows whose InvGroupId is 5.
                        entityList = PmUtilities.GetEntities<viewProductOnOrderQty>(manager, searchQuery, strategy); 
                    }
                    catch (Exception ex) {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // If anything above threw, this is still the empty list created at the start, and the
            // error appears only in the log.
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
        public EntityList<viewProductOnOrderQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductOnOrderQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The caller's query runs unchanged; this method only adds the connection check
                // and exception logging around it.
                entityList = PmUtilities.GetEntities<viewProductOnOrderQty>(manager, query, strategy); 
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList; 
        }
        #endregion

        #region To Entity List Paged
        /// <summary>
        /// Accepts an PagedRdbQuery and returns an entity list
        /// </summary>
        /// <param name="manager">persistence manager</param>
        /// <param name="logger">ILoggingService object</param>
        /// <param name="query">PagedRdbQuery query</param>
        /// <returns>an entity list</returns>
        public EntityList<viewProductOnOrderQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductOnOrderQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The paged query is handed to PmUtilities.GetPages with no page limit, and this
                // class has no overload that takes one.
                entityList = PmUtilities.GetPages<viewProductOnOrderQty>(manager, query, strategy); 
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
