/*
 * Reads order entities through a PersistenceManager passed in on each call: by id, by a search DTO
 * that can filter on provider, credential and customer and pull in related rows through spans, or
 * by a plain or paged query the caller builds. The class holds no state. Each query method first
 * checks the connection with PmUtilities.IsConnected. Any caught exception is logged, and the
 * method returns null or an empty list instead of throwing.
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

public class A2Cv1_1_OrderService : IPersistenceService<RT2_5.Models.A2Cv1_1_Order>, IDisposable
{
	#region [Public Method]

	/// <summary>
	/// Left empty because the class has no fields or resources to release.
	/// </summary>
	public void Dispose()
	{

	}

	public RT2_5.Models.A2Cv1_1_Order GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		// Offline is logged at info level and returns null, the same value a failed query yields.
		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return null;
		}

		try
		{
			var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_Order));
			// Filters on the Id column alone, under the caller's strategy.
			query.AddClause(RT2_5.Models.A2Cv1_1_OrderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
			return manager.GetEntity<RT2_5.Models.A2Cv1_1_Order>(query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return null;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Order> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Order> entities = new EntityList<RT2_5.Models.A2Cv1_1_Order>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return entities;
		}

		try
		{
			// Only the order search DTO is handled, so any other type or null returns the empty
			// list.
			if (searchParams is EntityServices.DTO.A2Cv1_1_OrderSearchDTO)
			{
				try
				{
					var query = new RdbQuery(typeof(RT2_5.Models.A2Cv1_1_Order));

					EntityServices.DTO.A2Cv1_1_OrderSearchDTO search = searchParams as EntityServices.DTO.A2Cv1_1_OrderSearchDTO;
					// Ids of zero or below are treated as unset and add no clause, so a DTO with
					// all three unset queries every order.
					if (search.WebStoreProviderId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, search.WebStoreProviderId);
					}
					if (search.Api2CartCredId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, search.Api2CartCredId);
					}
					if (search.A2CCustomerId > 0)
					{
						query.AddClause(RT2_5.Models.A2Cv1_1_OrderDataRow.A2CCustomerIdEntityColumn, EntityQueryOp.EQ, search.A2CCustomerId);
					}
					// Adds a span over the order-to-items relation so that related item rows are
					// fetched along with the orders.
					if (search.SpanOrderItems)
					{
						query.AddSpan(EntityRelations.A2Cv1_1_Order_A2Cv1_1_OrderItems);
					}
					// Adds a span over the customer-to-order relation in the same way, so each
					// order's customer is fetched too.
					if (search.SpanWebCustomer)
					{
						query.AddSpan(EntityRelations.A2Cv1_1_Customer_A2Cv1_1_Order);
					}

					return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_Order>(manager, query, strategy);
				}
				catch (Exception ex)
				{
					// Logs the exception and falls through to the empty list.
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

	public EntityList<RT2_5.Models.A2Cv1_1_Order> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Order> result = new EntityList<RT2_5.Models.A2Cv1_1_Order>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// Runs the caller's query unchanged, wrapped only in the connection check and logging.
			return Utilities.PmUtilities.GetEntities<RT2_5.Models.A2Cv1_1_Order>(manager, query, strategy);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	public EntityList<RT2_5.Models.A2Cv1_1_Order> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<RT2_5.Models.A2Cv1_1_Order> result = new EntityList<RT2_5.Models.A2Cv1_1_Order>();

		if (Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return result;
		}

		try
		{
			// Paging is handed to PmUtilities.GetPages with int.MaxValue as its last argument.
			return Utilities.PmUtilities.GetPages<RT2_5.Models.A2Cv1_1_Order>(manager, query, strategy, int.MaxValue);
		}
		catch (Exception ex)
		{
			logger.LogException(ex, loggingLevel: loggingLevel);
		}
		return result;
	}

	#endregion
}
