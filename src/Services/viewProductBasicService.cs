/*
 * Reads viewProductBasic rows through an IdeaBlade PersistenceManager that the caller passes into
 * each call, building RdbQuery clauses on viewProductBasicDataRow columns. Lookups by one id, by
 * an id or sku list, by a search DTO, or from a query the caller built each hand the query to the
 * manager or to PmUtilities and return what comes back. The class holds no state, so its methods
 * can be called in any order. Each query method catches exceptions and logs them at the caller's
 * level. It then returns null for a single lookup, or an empty or partly filled list for a list
 * lookup.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
namespace EntityServices.Services
{
public class viewProductBasicService : IPersistenceService<RT2_5.Models.viewProductBasic>
{
	/// <summary>
	/// Nothing to release, because the manager and logger belong to the caller and are only
	/// borrowed for one call.
	/// </summary>
	public void Dispose() 
	{
	}

	public viewProductBasic GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		try
		{
			var query = new RdbQuery(typeof(RT2_5.Models.viewProductBasic));
			query.AddClause(viewProductBasicDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
			return manager.GetEntity<RT2_5.Models.viewProductBasic>(query, strategy);
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			// A null result can mean either a failed query or, depending on GetEntity, no match;
			// callers cannot tell these apart from the return value.
			return null;
		}
	}

	public viewProductBasic GetById_Paged(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		try
		{
			var query = new RdbQuery(typeof(RT2_5.Models.viewProductBasic));
			query.AddClause(viewProductBasicDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

			// One row per page and a page limit of 1 below fetch at most the single entity
			// matching the id through the paging path instead of GetEntity.
			var pagedQuery = new PagedRdbQuery(query) { PageSize = 1, PagesShouldOverlap = false };
			var pages = EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewProductBasic>(manager, pagedQuery, strategy, 1);
			// The null-conditional and FirstOrDefault make a null or empty page result come back
			// as null rather than throwing.
			return pages?.FirstOrDefault();
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			return null;
		}
	}

	public EntityList<viewProductBasic> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();
		try
		{
			// Each chunk that Batch yields becomes its own IN query, so the round trips grow with
			// the chunk count; with chunks of 250, 600 ids would take three queries.
			var BATCH_SIZE = 250;

			foreach (var chunk in idList.Batch(BATCH_SIZE))
			{
				var query = new RdbQuery(typeof(RT2_5.Models.viewProductBasic));
				query.AddClause(viewProductBasicDataRow.IdEntityColumn, EntityQueryOp.In, chunk);

				results.AddRange(EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductBasic>(manager, query, strategy));
			}
		}
		catch (System.Exception ex)
		{
			// The catch sits outside the loop, so the first failing chunk stops the rest, and
			// entities from chunks that finished earlier stay in the returned list.
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
		}
		return results;
	}

	public EntityList<viewProductBasic> GetBySkuList(PersistenceManager manager, long companyCode, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();
		try
		{
			// The chunk here is much smaller than the 250 used for ids, so a list of 45 skus split
			// into chunks of 20 would take three queries.
			var BATCH_SIZE = 20;

			foreach (var chunk in skuList.Batch(BATCH_SIZE))
			{
				var query = new RdbQuery(typeof(RT2_5.Models.viewProductBasic));
				// The company code is added to every chunk's query, so only skus belonging to that
				// company are returned.
				query.AddClause(viewProductBasicDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
				query.AddClause(viewProductBasicDataRow.SkuEntityColumn, EntityQueryOp.In, chunk);

				results.AddRange(EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductBasic>(manager, query, strategy));
			}
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
		}
		return results;
	}

	public EntityList<viewProductBasic> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();

		// A disconnected manager is reported as info rather than as an exception, and the caller
		// gets an empty list.
		if (!manager.IsConnected)
		{
			logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
			return results;
		}

		try
		{
			// Search parameters of any other type fall through without a log entry and yield an
			// empty list.
			if (searchParams is EntityServices.DTO.viewProductBasicSearchDTO)
			{
				try 
				{
					var query = new RdbQuery(typeof(RT2_5.Models.viewProductBasic));
					var dto = (EntityServices.DTO.viewProductBasicSearchDTO)searchParams;
					// A null or empty ProductIds and null or whitespace fields add no clause, and
					// each set field must match exactly. If every field is blank, the query
					// carries no filter at all.
					if (dto.ProductIds != null && dto.ProductIds.Count > 0)
					{
						query.AddClause(viewProductBasicDataRow.IdEntityColumn, EntityQueryOp.In, dto.ProductIds);
					}

					if (!string.IsNullOrWhiteSpace(dto.Sku))
					{
						query.AddClause(viewProductBasicDataRow.SkuEntityColumn, EntityQueryOp.EQ, dto.Sku);
					}

					if (!string.IsNullOrWhiteSpace(dto.SkuExtended))
					{
						query.AddClause(viewProductBasicDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, dto.SkuExtended);
					}

					if (!string.IsNullOrWhiteSpace(dto.Description))
					{
						query.AddClause(viewProductBasicDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, dto.Description);
					}

					if (!string.IsNullOrWhiteSpace(dto.Description2))
					{
						query.AddClause(viewProductBasicDataRow.Description2EntityColumn, EntityQueryOp.EQ, dto.Description2);
					}

					if (!string.IsNullOrWhiteSpace(dto.Description3))
					{
						query.AddClause(viewProductBasicDataRow.Description3EntityColumn, EntityQueryOp.EQ, dto.Description3);
					}

					if (!string.IsNullOrWhiteSpace(dto.Description4))
					{
						query.AddClause(viewProductBasicDataRow.Description4EntityColumn, EntityQueryOp.EQ, dto.Description4);
					}

					if (!string.IsNullOrWhiteSpace(dto.Size1))
					{
						query.AddClause(viewProductBasicDataRow.Size1EntityColumn, EntityQueryOp.EQ, dto.Size1);
					}

					if (!string.IsNullOrWhiteSpace(dto.Size2))
					{
						query.AddClause(viewProductBasicDataRow.Size2EntityColumn, EntityQueryOp.EQ, dto.Size2);
					}

					if (!string.IsNullOrWhiteSpace(dto.Color))
					{
						query.AddClause(viewProductBasicDataRow.ColorEntityColumn, EntityQueryOp.EQ, dto.Color);
					}

					if (!string.IsNullOrWhiteSpace(dto.PrimaryVendor))
					{
						query.AddClause(viewProductBasicDataRow.PrimaryVendorEntityColumn, EntityQueryOp.EQ, dto.PrimaryVendor);
					}

					if (!string.IsNullOrWhiteSpace(dto.PrimaryVendorItemNum))
					{
						query.AddClause(viewProductBasicDataRow.PrimaryVendorItemNumEntityColumn, EntityQueryOp.EQ, dto.PrimaryVendorItemNum);
					}

					// The list from PmUtilities is returned directly, so the empty results list
					// above is only used when no query runs or the query fails.
					return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductBasic>(manager, query, strategy);
				}
				catch(Exception ex)
				{
					// The inner catch handles query failures. The outer catch at the end only sees
					// failures from the type test or from logging here.
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				}
			}
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
		}
		return results;
	}


	public EntityList<viewProductBasic> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();
		try
		{
			// The caller owns the query, clauses included. The empty list declared above is
			// returned only if this call throws.
			return EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.viewProductBasic>(manager, query, strategy);
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
		}
		return results;
	}

	public EntityList<viewProductBasic> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();
		try
		{
			// No page limit is passed here, so how many pages are read depends on the paging
			// settings in the query and on PmUtilities.
			return EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewProductBasic>(manager, query, strategy);
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
		}
		return results;
	}

	public EntityList<viewProductBasic> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
	{
		EntityList<viewProductBasic> results = new EntityList<viewProductBasic>();
		try
		{
			// The caller's maxPages is passed straight through; GetById_Paged uses this same call
			// with a limit of 1.
			return EntityServices.Utilities.PmUtilities.GetPages<RT2_5.Models.viewProductBasic>(manager, query, strategy, maxPages);
		}
		catch (System.Exception ex)
		{
			logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
		}
		return results;
	}
}
}
