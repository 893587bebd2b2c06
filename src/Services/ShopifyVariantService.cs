/*
 * Reads ShopifyVariant entities through an IdeaBlade PersistenceManager, by primary key, by a list
 * of keys, or by a query the caller builds. No public method throws: each catches exceptions, logs
 * them through the ILoggingService at the given level, and returns null or an empty EntityList
 * instead. GetByIdList splits the keys into batches and hands each one to GetByIdList_retrieve,
 * appending the results in batch order. Connection checks differ by method: GetById uses
 * PmUtilities.IsConnected, GetByCompanyCode and SearchBy read manager.IsConnected, and the rest
 * query without checking.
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
	public class ShopifyVariantService : IPersistenceService<ShopifyVariant>
	{
		public void Dispose() { }
		public EntityList<ShopifyVariant> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			try
			{
				// A disconnected manager logs nothing here and falls through to the empty list at
				// the end, so callers cannot tell it apart from a query that found no rows.
				if (manager.IsConnected)
				{
					// No clause is built, so the rows come back unfiltered under the given
					// strategy.
					return manager.GetEntities<ShopifyVariant>(strategy);
				}
				
			}

			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return new EntityList<ShopifyVariant>();
		}

		public ShopifyVariant GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			// A disconnected manager returns null after an info log, the same null that a failed
			// query returns, so null alone does not say which of the two happened.
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

			try
			{
				var query = new RdbQuery(typeof(ShopifyVariant));
				query.AddClause(ShopifyVariantDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, Id);
				return manager.GetEntity<ShopifyVariant>(query, strategy);
			}

			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		/// <summary>
		/// The ids go out in batches of 80 through GetByIdList_retrieve. The caller's list is left
		/// unchanged: 170 ids run 80, 80, then 10. An empty list still runs one query.
		/// </summary>
		public EntityList<ShopifyVariant> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var result = new EntityList<ShopifyVariant>();

			try
			{
				// Performance
				var chunkSize = 80;
				// ToList makes a copy, so RemoveRange below shrinks only the local list. A null
				// idList throws here, is caught below, and gives an empty result.
				idList = idList.ToList();
				while (idList.Count > chunkSize)
				{
					var chunk = idList.Take(chunkSize).ToList();
					idList.RemoveRange(0, chunkSize);
					// A batch whose query fails is logged inside GetByIdList_retrieve and adds
					// nothing, while later batches still run, so the result can hold rows for only
					// some of the ids.
					result.AddRange(GetByIdList_retrieve(manager, chunk, logger, strategy, exCoreInfo));
				}
				result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
			}

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel); }

			return result;


		}
		private EntityList<ShopifyVariant> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var result = new EntityList<ShopifyVariant>();

			try
			{
				var query = new RdbQuery(typeof(ShopifyVariant));
				query.AddClause(ShopifyVariantDataRow.RTPKIdEntityColumn, EntityQueryOp.In, idList);
				// Each call runs one query, with every id of the batch in a single In clause.
				return PmUtilities.GetEntities<ShopifyVariant>(manager, query, strategy);
			}

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel); }

			return result;

		}

		public EntityList<ShopifyVariant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<ShopifyVariant>();
			if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return result; }

			try
			{
				// A null or other parameter type fails this test and gets the empty list, with
				// nothing logged.
				if (searchParams is ShopifyVariantSearchDTO)
				{
					try
					{
						var query = new RdbQuery(typeof(ShopifyVariant));
						var dto = searchParams as ShopifyVariantSearchDTO;

						// No clause is added to the query, so every ShopifyVariantSearchDTO
						// returns the same unfiltered rows.
						return PmUtilities.GetEntities<ShopifyVariant>(manager, query, strategy);

					}

					catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
				}
			}

			catch (Exception ex2) { logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel); }

			return result;
		}

		public EntityList<ShopifyVariant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<ShopifyVariant>();

			// The caller's query runs as given, with no connection check. A failure is logged and
			// returns the empty list declared above.
			try { return PmUtilities.GetEntities<ShopifyVariant>(manager, query, strategy); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}

		public EntityList<ShopifyVariant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<ShopifyVariant>();

			try { return PmUtilities.GetPages<ShopifyVariant>(manager, query, strategy, int.MaxValue); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}




	}
	}
