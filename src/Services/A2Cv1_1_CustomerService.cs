/*
 * Reads customer entities through a PersistenceManager passed in on every call: by id, by a
 * batched list of web customer ids, by a search DTO, or by a plain or paged query the caller
 * builds. The class keeps no state, so the manager, logger and query strategy all arrive as
 * arguments. Most query methods first check the connection with PmUtilities.IsConnected. Each
 * query method catches and logs exceptions instead of throwing, and returns null or an empty list
 * in their place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Utilities = EntityServices.Utilities;
using EntityServices.Interfaces;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services;

public class A2Cv1_1_CustomerService : IPersistenceService<RT2_5.Models.A2Cv1_1_Customer>, IDisposable
{
	#region [Public Method]

	/// <summary>
	/// Left empty because the class has no fields or resources to release.
	/// </summary>
	public void Dispose()
	{

	}

	public RT2_5.Models.A2Cv1_1_Customer GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		// A disconnected manager is logged at info level and gives null, the same value returned
		// when the query throws, so null alone does not tell the caller which case occurred.
		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return null;
		}

		try
		{
			var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_Customer));
			// Filters on the Id column only, and GetEntity runs the query under the caller's
			// strategy.
			query.AddClause(RT2_5.Models.A2Cv1_1_CustomerDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
			return manager.GetEntity<RT2_5.Models.A2Cv1_1_Customer>(query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return null;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Customer> GetByWebCustomerIdList(PersistenceManager manager, List<string> customerIds, long webProviderId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
	{
		// Created before the try so that, if a later batch throws, the customers already fetched
		// are still returned.
		EntityList<RT2_5.Models.A2Cv1_1_Customer> entities = new EntityList<RT2_5.Models.A2Cv1_1_Customer>();

		try
		{
			// Each query sends at most ten web customer ids in its In clause. For 25 ids the loop
			// runs three times, with batches of 10, 10 and 5, and stops once the copy is empty.
			int maxDownloads = 10;
			// A null list throws here, and the catch logs it, so the result stays empty.
			customerIds = customerIds.ToList();
			do
			{
				List<string> customerIdBatch = new List<string>();
				if (customerIds.Count > maxDownloads)
					customerIdBatch = customerIds.Take(maxDownloads).ToList();
				else
					customerIdBatch = customerIds.ToList();

				// This consumes a copy, so the caller's list is left unchanged. Ids are removed
				// from the copy as each batch is taken.
				customerIds.RemoveRange(0, customerIdBatch.Count);

				var whereClausesQuery = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_Customer));
				whereClausesQuery.AddClause(RT2_5.Models.A2Cv1_1_CustomerDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, webProviderId);
				// Each batch is also limited to the given web provider, so matching ids stored
				// under another provider are not returned.
				whereClausesQuery.AddClause(RT2_5.Models.A2Cv1_1_CustomerDataRow.WebCustomerIdEntityColumn, EntityQueryOp.In, customerIdBatch);

				// Each batch is fetched with DataSourceThenCache.
				EntityList<RT2_5.Models.A2Cv1_1_Customer> chunk = Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_Customer>(manager, whereClausesQuery, QueryStrategy.DataSourceThenCache);

				// A null chunk makes the comparison false, so a null chunk is skipped just like an
				// empty one.
				if (chunk?.Count > 0)
					entities.AddRange(chunk);
			}
			while (customerIds?.Count > 0);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, exCoreInfo);
		}
		return entities;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Customer> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Customer> entities = new EntityList<RT2_5.Models.A2Cv1_1_Customer>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return entities;
		}

		try
		{
			// Any other DTO type, or null, skips the search and falls through to the empty list.
			if (searchParams is EntityServices.DTO.A2Cv1_1_CustomerSearchDTO)
			{
				try
				{
					var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_Customer));

					EntityServices.DTO.A2Cv1_1_CustomerSearchDTO search = searchParams as EntityServices.DTO.A2Cv1_1_CustomerSearchDTO;
					// An id of zero or below counts as unset and adds no clause, so with both ids
					// unset the query carries no filter.
					if (search.WebStoreProviderId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_CustomerDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, search.WebStoreProviderId);
					}
					if (search.Api2CartCredId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_CustomerDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, search.Api2CartCredId);
					}

					return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_Customer>(manager, query, strategy);
				}
				catch (Exception ex)
				{
					logger.LogException(ex, loggingLevel: loggingLevel);
				}
			}
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}

		return entities;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Customer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Customer> result = new EntityList<RT2_5.Models.A2Cv1_1_Customer>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// The caller supplies the query, and this method adds only the connection check and
			// error logging around it.
			return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_Customer>(manager, query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Customer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Customer> result = new EntityList<RT2_5.Models.A2Cv1_1_Customer>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// Paging is handed to PmUtilities.GetPages, with int.MaxValue as its last argument.
			return Utilities.PmUtilities.GetPages<RT2_5.Models.A2Cv1_1_Customer>(manager, query, strategy, int.MaxValue);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	#endregion
}
