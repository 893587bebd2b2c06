using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using RT2_5.Models.Interfaces;
using Microsoft.Win32;
using EntityServices.DTO;

#pragma warning disable CS1591   // Suppress warnings for missing XML comments in auto-generated code
namespace EntityServices.Services
{
	/// <summary>
	/// Lookups over viewProductPriceBook rows, including batched fetches by id list. Failures are
	/// logged and give null or an empty list instead of throwing.
	/// </summary>
	public class viewProductPriceBookService : IPersistenceService<viewProductPriceBook>
	{
	    #region Instantiation
		#endregion

		/// <summary>
		/// Holds no resources; the PersistenceManager comes in per call and stays with the caller.
		/// </summary>
		public void Dispose()
		{
		}

        #region Get by Id
        /// <summary>
        /// Retrieve the specified viewProductPriceBook by Id using the given query strategy
        /// </summary>
		/// <param name="manager">persistence manager</param>
		/// <param name="Id">viewProductPriceBook Id</param>
		/// <param name="logger">ILoggingService object</param>
		/// <returns>viewProductPriceBook</returns>
		public viewProductPriceBook GetById(PersistenceManager manager,  long Id, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            // A lost connection returns null; the cause is visible only in the log.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            
            viewProductPriceBook entity = null;

            try
            {
                var idGetQuery = new RdbQuery(typeof(viewProductPriceBook)); 
                
                idGetQuery.AddClause(viewProductPriceBookDataRow.IdEntityColumn, EntityQueryOp.EQ, Id); 

                entity = manager.GetEntity<viewProductPriceBook>(idGetQuery, strategy); 
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entity; 
        }
        #endregion
		#region Get by Id List
		/// <summary>
		/// Retrieve EntityList of 1 to n viewProductPriceBook(s) using IN clause
		/// </summary>
		/// <param name="manager">persistence manager</param>
		/// <param name="Ids">List of viewProductPriceBook Ids</param>
		/// <param name="logger">ILoggingService object</param>
		/// <returns>EntityList<viewProductPriceBook></returns>
		public EntityList<viewProductPriceBook> GetByIdList(PersistenceManager manager,  List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Makes no connection check and logs through exCoreInfo rather than loggingLevel. A
            // null list throws on ids.Count, which is logged, and an empty list is returned.
            var entityList = new EntityList<viewProductPriceBook>();
            
			try
			{
				// Ids go out in batches of 200 per In query. The caller's list is left
				// unchanged. With 450 ids the queries get 200, 200 and 50.
				var count = 200;
				ids = ids.ToList();
				while (ids.Count > count) {
					// Take(200) must stay equal to count; if they differ, ids are skipped or
					// queried twice.
					var tIds = ids.Take(200).ToList();
					ids.RemoveRange(0,count);
					// A failing batch is logged inside GetByIdList_retreive and adds nothing,
					// while later batches still run, so the result can be partial.
					entityList.AddRange(GetByIdList_retreive(manager, tIds, logger, strategy, exCoreInfo));
				}
				// Always runs once, even for an empty list, which then issues one query with an
				// empty In clause. With exactly 200 or 400 ids the loop leaves a full batch of 200
				// for this call.
				entityList.AddRange(GetByIdList_retreive(manager, ids, logger, strategy, exCoreInfo));
			}
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList; 
        }
        
		/// <summary>
		/// Retreives up to to 200 items based on an input list of Ids
		/// A subfunction of GetByIdList that is called two ways for the entire list of Ids
		/// 1) By taking the first 200 at a time
		/// 2) The remainder of Ids (200 or less)
		/// </summary>
		/// <param name="manager">persistence manager</param>
		/// <param name="Ids">List of viewProductPriceBook Ids</param>
		/// <param name="logger">ILoggingService object</param>
		/// <returns>EntityList<viewProductPriceBook></returns>
		private EntityList<viewProductPriceBook> GetByIdList_retreive(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Issues one query for all the given ids; a failure is logged and returns an empty
            // list.
            var entityList = new EntityList<viewProductPriceBook>();

			try
            {
				var idGetQuery = new RdbQuery(typeof(viewProductPriceBook)); //calling constructor
				// Ids with no matching row are simply absent from the result.
				idGetQuery.AddClause(viewProductPriceBookDataRow.IdEntityColumn, EntityQueryOp.In, ids); 
                entityList = PmUtilities.GetEntities<viewProductPriceBook>(manager, idGetQuery, strategy); 
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList; 
        }
		#endregion

        #region Search By parameters
		public EntityList<viewProductPriceBook> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductPriceBook>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Only a viewProductPriceBookSearchDTO runs a query; any other type, or null,
                // returns an empty list.
                if (searchParams is DTO.viewProductPriceBookSearchDTO)
                { 
                    try
                    {
                        var searchQuery = new RdbQuery(typeof(viewProductPriceBook));

                        // An Id of zero or less adds no clause, so the search returns every price
                        // book row.
                        var entityParams = searchParams as DTO.viewProductPriceBookSearchDTO;

                        // Add any search input clauses as neccessary for the given entity
                        if (entityParams.Id > 0)
                             searchQuery.AddClause(viewProductPriceBookDataRow.IdEntityColumn, EntityQueryOp.EQ, entityParams.Id);

                        entityList = PmUtilities.GetEntities<viewProductPriceBook>(manager, searchQuery, strategy); 
                    }
                    catch (Exception ex) {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex) {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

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
        public EntityList<viewProductPriceBook> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductPriceBook>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewProductPriceBook>(manager, query, strategy); 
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
        public EntityList<viewProductPriceBook> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, String loggingLevel)
        {
            var entityList = new EntityList<viewProductPriceBook>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // No page limit is passed, so every page the query yields is loaded into one list.
                entityList = PmUtilities.GetPages<viewProductPriceBook>(manager, query, strategy); 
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
