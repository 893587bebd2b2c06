/*
 * Reads rows of the viewShopifyVariantQuantities view through an IdeaBlade PersistenceManager,
 * keyed by the RTShopifyVariantId column rather than by an id of the view's own. GetById and
 * GetByIdList both match that column, and GetByIdList sends its keys in batches through
 * GetByIdList_retrieve, appending each batch's rows in order. SearchBy filters by Shopify
 * location, while ToEntityList and ToEntityListPaged run queries the caller builds. Every method
 * catches exceptions, logs them at the given level and returns null or an empty EntityList. Only
 * GetById, GetByCompanyCode and SearchBy check the connection first.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using IdeaBlade.Util;
using DevExpress.Utils.Text.Internal;

namespace EntityServices.Services
{
	public class viewShopifyVariantQuantitiesService : IPersistenceService<viewShopifyVariantQuantities>
	{
		public void Dispose() { }
		public EntityList<viewShopifyVariantQuantities> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			try
			{
				// A disconnected manager logs nothing and falls through to the empty list, just as
				// a query with no rows would.
				if (manager.IsConnected)
				{
					// No clause is built, so every row of the view comes back under the given
					// strategy.
					return manager.GetEntities<viewShopifyVariantQuantities>(strategy);
				}
				
			}

			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return new EntityList<viewShopifyVariantQuantities>();
		}

		public viewShopifyVariantQuantities GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			// A disconnected manager returns null after an info log, the same null that a failed
			// query returns.
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

			try
			{
				var query = new RdbQuery(typeof(viewShopifyVariantQuantities));
				// Id is compared with the RTShopifyVariantId column, so callers pass a
				// ShopifyVariant id. GetEntity yields one entity even if several view rows share
				// that id.
				query.AddClause(viewShopifyVariantQuantitiesDataRow.RTShopifyVariantIdEntityColumn, EntityQueryOp.EQ, Id);
				return manager.GetEntity<viewShopifyVariantQuantities>(query, strategy);
			}

			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		/// <summary>
		/// Ids are sent in batches of at most 80 per In clause. The caller's list is left
		/// unchanged: 200 ids give queries of 80, 80 and 40. Exactly 80 ids skip the loop and run
		/// one query. An empty list still runs one query.
		/// </summary>
		public EntityList<viewShopifyVariantQuantities> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var result = new EntityList<viewShopifyVariantQuantities>();

			try
			{
				// Performance
				var chunkSize = 80;
				// Copying here lets RemoveRange shrink only the local list. A null idList throws,
				// is caught below, and gives an empty result.
				idList = idList.ToList();
				while (idList.Count > chunkSize)
				{
					var chunk = idList.Take(chunkSize).ToList();
					idList.RemoveRange(0, chunkSize);
					// A failed batch is logged inside GetByIdList_retrieve and adds nothing, while
					// the remaining batches still run, so the result may cover only some of the
					// ids.
					result.AddRange(GetByIdList_retrieve(manager, chunk, logger, strategy, exCoreInfo));
				}
				result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
			}

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel); }

			return result;


		}
		private EntityList<viewShopifyVariantQuantities> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var result = new EntityList<viewShopifyVariantQuantities>();

			try
			{
				var query = new RdbQuery(typeof(viewShopifyVariantQuantities));
				// Matches the same column as GetById, with every id of the batch in one In clause,
				// so each call runs a single query.
				query.AddClause(viewShopifyVariantQuantitiesDataRow.RTShopifyVariantIdEntityColumn, EntityQueryOp.In, idList);
				return PmUtilities.GetEntities<viewShopifyVariantQuantities>(manager, query, strategy);
			}

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel); }

			return result;

		}

		public EntityList<viewShopifyVariantQuantities> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewShopifyVariantQuantities>();
			if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return result; }

			try
			{
				// A null or other parameter type gets the empty list, with nothing logged.
				if (searchParams is viewShopifyVariantQuantitiesSearchDTO)
				{
					try
					{
						var query = new RdbQuery(typeof(viewShopifyVariantQuantities));
						var dto = searchParams as viewShopifyVariantQuantitiesSearchDTO;
						// The location filter applies only when LocationId holds non-whitespace
						// text, and it is compared as a string: "123" matches only rows whose
						// ShopifyLocationId equals "123". Without it the query has no clause and
						// returns every row of the view.
						if (!string.IsNullOrWhiteSpace(dto.LocationId)) { query.AddClause(viewShopifyVariantQuantitiesDataRow.ShopifyLocationIdEntityColumn, EntityQueryOp.EQ, dto.LocationId); }

						return PmUtilities.GetEntities<viewShopifyVariantQuantities>(manager, query, strategy);

					}

					catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
				}
			}

			catch (Exception ex2) { logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel); }

			return result;
		}

		public EntityList<viewShopifyVariantQuantities> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewShopifyVariantQuantities>();

			// Runs the caller's query with no connection check. A failure is logged and returns
			// the empty list.
			try { return PmUtilities.GetEntities<viewShopifyVariantQuantities>(manager, query, strategy); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}

		public EntityList<viewShopifyVariantQuantities> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewShopifyVariantQuantities>();

			// GetPages handles the paged query. An exception returns the empty list declared
			// above.
			try { return PmUtilities.GetPages<viewShopifyVariantQuantities>(manager, query, strategy, int.MaxValue); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}




	}
	}
