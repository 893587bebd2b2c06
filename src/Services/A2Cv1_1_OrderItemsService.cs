/*
 * Reads order item entities through a PersistenceManager supplied by the caller: by id, by a
 * search DTO filtered on provider, credential and order id, or by a plain or paged query the
 * caller builds. The class keeps no state between calls. Each query method first checks the
 * connection with PmUtilities.IsConnected. When that check fails or a caught exception occurs, the
 * method logs it and returns null or an empty list instead of throwing.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RT2_5.Models.Unmapped;
using Utilities = EntityServices.Utilities;
using EntityServices.Interfaces;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services;

public class A2Cv1_1_OrderItemsService : IPersistenceService<RT2_5.Models.A2Cv1_1_OrderItems>, IDisposable
{
	#region [Public Method]

	/// <summary>
	/// Left empty because the class has no fields to release.
	/// </summary>
	public void Dispose()
	{

	}

	public RT2_5.Models.A2Cv1_1_OrderItems GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		// Being offline is logged at info level and gives null, the same value returned when the
		// query throws.
		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return null;
		}

		try
		{
			var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_OrderItems));
			// Adds one EQ clause on Id, and GetEntity then applies the caller's strategy.
			query.AddClause(RT2_5.Models.A2Cv1_1_OrderItemsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
			return manager.GetEntity<RT2_5.Models.A2Cv1_1_OrderItems>(query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return null;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_OrderItems> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_OrderItems> entities = new EntityList<RT2_5.Models.A2Cv1_1_OrderItems>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return entities;
		}

		try
		{
			// Only the order items search DTO is handled, so other types and null fall through to
			// the empty list.
			if (searchParams is EntityServices.DTO.A2Cv1_1_OrderItemsSearchDTO)
			{
				try
				{
					var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_OrderItems));

					EntityServices.DTO.A2Cv1_1_OrderItemsSearchDTO search = searchParams as EntityServices.DTO.A2Cv1_1_OrderItemsSearchDTO;
					// Each id filter is added only when its value is positive. For example,
					// provider 5 with credential 0 and order 12 adds two clauses, for provider and
					// order.
					if (search.WebStoreProviderId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderItemsDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, search.WebStoreProviderId);
					}
					if (search.Api2CartCredId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderItemsDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, search.Api2CartCredId);
					}
					if (search.A2COrderId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderItemsDataRow.A2COrderIdEntityColumn, EntityQueryOp.EQ, search.A2COrderId);
					}

					return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_OrderItems>(manager, query, strategy);
				}
				catch (Exception ex)
				{
					// The inner catch logs the exception and lets execution reach the final return
					// of the empty list.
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

	public EntityList<RT2_5.Models.A2Cv1_1_OrderItems> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_OrderItems> result = new EntityList<RT2_5.Models.A2Cv1_1_OrderItems>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// Runs the query as given, adding only the connection check and logging.
			return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_OrderItems>(manager, query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_OrderItems> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_OrderItems> result = new EntityList<RT2_5.Models.A2Cv1_1_OrderItems>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// Paged reads go through PmUtilities.GetPages with int.MaxValue as the final argument.
			return Utilities.PmUtilities.GetPages<RT2_5.Models.A2Cv1_1_OrderItems>(manager, query, strategy, int.MaxValue);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	#endregion
}
