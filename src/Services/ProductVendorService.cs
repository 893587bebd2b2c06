/*
 * Reads ProductVendor entities through an IdeaBlade PersistenceManager. Each method builds an
 * RdbQuery with clauses on company code, id, product id, vendor id, inactive or primary-vendor
 * columns and hands it to PmUtilities or to the manager. Most public methods first check the
 * connection with PmUtilities.IsConnected; when not connected they log it and return an empty list
 * or null. Exceptions are caught and logged, and the method then returns whatever it had gathered
 * so far. Lists of ids are queried in batches, and results are appended in batch order. The class
 * holds no fields, so the calls can be made in any order.
 */
#region Imports
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Extensions;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks; 
#endregion

namespace EntityServices.Services
{
	public class ProductVendorService : IPersistenceService<ProductVendor>, IDisposable
	{
		#region IDisposable
		/// <summary>
		/// Nothing is released here, because the class keeps no fields or resources.
		/// </summary>
		public void Dispose(){ }
		#endregion


		/// <summary>
		/// Returns every ProductVendor whose company code equals companyCode. The result is empty
		/// when the manager is disconnected or the query throws.
		/// </summary>
		public EntityList<ProductVendor> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger,
			QueryStrategy strategy, string loggingLevel)
		{
			try
			{
				if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
				{
					logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
					return new EntityList<ProductVendor>();
				}

				// If manager.IsConnected is false at this point, control falls through to the
				// empty list at the end of the method.
				if (manager.IsConnected)
				{
					var query = new RdbQuery(typeof(ProductVendor));
					query.AddClause(ProductVendor.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					return PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return new EntityList<ProductVendor>();
		}

		/// <summary>
		/// Returns null, not an empty value, when the manager is disconnected or the query throws,
		/// so callers must check for null.
		/// </summary>
		public ProductVendor GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			try
			{
				if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
				{
					logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
					return null;
				}

				if (manager.IsConnected)
				{
					var query = new RdbQuery(typeof(ProductVendor));
					query.AddClause(ProductVendor.IdEntityColumn, EntityQueryOp.EQ, id);
					return manager.GetEntity<ProductVendor>(query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return null;
		}

		public EntityList<ProductVendor> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				var batchSize = 30;

				// Each subset that Batch yields becomes one In query. If a later batch throws, the
				// list still holds the rows from the batches before it, and that partial list is
				// returned.
				foreach (var subSet in idList.Batch<long>(batchSize))
				{
					var query = new RdbQuery(typeof(ProductVendor));
					query.AddClause(ProductVendor.IdEntityColumn, EntityQueryOp.In, subSet);
					list.AddRange(PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1));
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// Works like GetByIdList, but the batch size can be chosen and each query carries a span.
		/// </summary>
		public EntityList<ProductVendor> GetByIdList_SpanProduct(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel, int batchSize = 30)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				foreach (var subSet in idList.Batch<long>(batchSize))
				{
					var query = new RdbQuery(typeof(ProductVendor));
					query.AddClause(ProductVendor.IdEntityColumn, EntityQueryOp.In, subSet);
					// The span on Product_ProductVendor asks the same query to also load the
					// related Product entities.
					query.AddSpan(EntityRelations.Product_ProductVendor);
					list.AddRange(PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1));
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// This method does not check the connection and takes its company code from exCoreInfo. It
		/// keeps only rows flagged as primary vendor and fetches them in non-overlapping pages of
		/// 5000.
		/// </summary>
		public EntityList<ProductVendor> GetByIsPrimaryVendor(PersistenceManager manager, ILoggingService logger, QueryStrategy queryStrategy,
			ExCoreInfo exCoreInfo)
		{
			var result = new EntityList<ProductVendor>();
			try
			{
				var query = new RdbQuery(typeof(ProductVendor));
				query.AddClause(ProductVendor.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
				query.AddClause(ProductVendor.IsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);
				var pagedQuery = new PagedRdbQuery(query) { PageSize = 5000, PagesShouldOverlap = false };
				// AddRange runs only after GetPages returns, so if paging throws, the result stays
				// empty.
				result.AddRange(PmUtilities.GetPages<ProductVendor>(manager, pagedQuery, queryStrategy, int.MaxValue));
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo);
			}
			return result;
		}

		/// <summary>
		/// Only a ProductVendorSearchDTO is handled; any other argument yields an empty list. A
		/// company code or product id of zero or less adds no filter on it.
		/// </summary>
		public EntityList<ProductVendor> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
			ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				if (searchParams is ProductVendorSearchDTO)
				{
					try
					{
						// Counts the company, product and inactive clauses, but not the
						// primary-vendor clause.
						var criteriaCount = 0;

						var searchDTO = searchParams as ProductVendorSearchDTO;

						var query = new RdbQuery(typeof(ProductVendor));

						if (searchDTO.CompanyCode > 0)
						{
							query.AddClause(ProductVendor.CompanyCodeEntityColumn,
								EntityQueryOp.EQ, searchDTO.CompanyCode);
							criteriaCount++;
						}

						if (searchDTO.ProductId > 0)
						{
							query.AddClause(ProductVendor.ProductIdEntityColumn, EntityQueryOp.EQ, searchDTO.ProductId);
							criteriaCount++;
						}

						if (searchDTO.ExcludeInactive)
						{
							query.AddClause(ProductVendor.InactiveEntityColumn, EntityQueryOp.EQ, false);
							criteriaCount++;
						}

						// A null IsPrimaryVendor adds no filter; true or false filters on that
						// value.
						if (searchDTO.IsPrimaryVendor != null)
						{
							query.AddClause(ProductVendor.IsPrimaryVendorEntityColumn, EntityQueryOp.EQ, searchDTO.IsPrimaryVendor);
						}

						// AddOperator(And) is called only when three clauses were counted. For
						// example, CompanyCode 5, ProductId 0 and ExcludeInactive true add two
						// clauses, the count is 2, and no operator is added.
						if (criteriaCount > 2)
						{
							query.AddOperator(EntityBooleanOp.And);
						}

						return PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
					}
					catch (Exception ex)
					{
						logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// This overload takes no logger and has no try/catch, so exceptions from the query reach
		/// the caller. It tests manager.IsConnected directly and filters on Id instead of primary
		/// vendor.
		/// </summary>
		public EntityList<ProductVendor> SearchBy(PersistenceManager manager,
			IDataTransmissionObject searchParams, QueryStrategy strategy)
		{
			var list = new EntityList<ProductVendor>();

			if (!manager.IsConnected) return list;

			if (searchParams is ProductVendorSearchDTO)
			{
				var criteriaCount = 0;

				var searchDTO = searchParams as ProductVendorSearchDTO;

				var query = new RdbQuery(typeof(ProductVendor));

				if (searchDTO.CompanyCode > 0)
				{
					query.AddClause(ProductVendor.CompanyCodeEntityColumn,
						EntityQueryOp.EQ, searchDTO.CompanyCode);
					criteriaCount++;
				}

				if (searchDTO.Id > 0)
				{
					query.AddClause(ProductVendor.IdEntityColumn, EntityQueryOp.EQ, searchDTO.Id);
					criteriaCount++;
				}

				if (searchDTO.ExcludeInactive)
				{
					query.AddClause(ProductVendor.InactiveEntityColumn, EntityQueryOp.EQ, false);
					criteriaCount++;
				}

				if (searchDTO.ProductId > 0)
				{
					query.AddClause(ProductVendor.ProductIdEntityColumn, EntityQueryOp.EQ, searchDTO.ProductId);
					criteriaCount++;
				}

				// Same rule as the other overload: only three counted clauses add the And
				// operator. For example, CompanyCode 7, Id 12 and ExcludeInactive true give a
				// count of 3.
				if (criteriaCount > 2)
				{
					query.AddOperator(EntityBooleanOp.And);
				}

				return PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
			}

			return list;
		}

		/// <summary>
		/// Runs a query the caller has already built and returns its ProductVendor rows. It returns
		/// an empty list when disconnected or on an exception.
		/// </summary>
		public EntityList<ProductVendor> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}
			try
			{
				return PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// Starts the fetch on a thread-pool task without checking the connection. It returns the
		/// guid that was passed to GetEntitiesAsync, or Guid.Empty if starting the call threw.
		/// </summary>
		public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			return await Task.Run(() =>
			{
				var guid = Guid.NewGuid();

				try
				{
					// The value returned by GetEntitiesAsync is not kept; the guid is the only
					// thing handed back.
					manager.GetEntitiesAsync<ProductVendor>(query, strategy, guid);
				}
				catch (Exception ex)
				{
					logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
					return Guid.Empty;
				}
				return guid;
			});
		}

		/// <summary>
		/// Runs a paged query that the caller configured, passing int.MaxValue as the last argument
		/// to GetPages.
		/// </summary>
		public EntityList<ProductVendor> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query,
			QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				return PmUtilities.GetPages<ProductVendor>(manager, query, strategy, int.MaxValue);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// Returns the rows for one vendor whose product ids appear in idList.
		/// </summary>
		public EntityList<ProductVendor> GetByProductIdAndVendorList(PersistenceManager manager, long vendorId, List<long> idList,
			ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				var batchSize = 30;
				// ToList makes a copy, so the RemoveRange calls below never change the list the
				// caller passed in.
				idList = idList.ToList();
				// The loop consumes a copy of idList. Each pass queries the first 30 ids and removes
				// them from the copy. The final call after the loop handles the remaining 30
				// or fewer. For example, 70 ids give queries of 30, 30 and 10.
				while (idList.Count > batchSize)
				{
					var subSet = idList.Take(batchSize).ToList();
					idList.RemoveRange(0, batchSize);
					list.AddRange(GetByProductIdAndVendorList_retrieve(manager, vendorId, subSet, logger, strategy, loggingLevel));
				}
				// This call also runs when the copy is empty, for example when an empty list is
				// passed in, and then the In clause gets no ids.
				list.AddRange(GetByProductIdAndVendorList_retrieve(manager, vendorId, idList, logger, strategy, loggingLevel));
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// Adds an equality clause on vendor id and an In clause on the given product ids.
		/// Exceptions are logged here, so a failing batch adds nothing and the loop in the caller
		/// goes on to the next batch.
		/// </summary>
		private EntityList<ProductVendor> GetByProductIdAndVendorList_retrieve(PersistenceManager manager, long vendorId, List<long> idList,
			ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var list = new EntityList<ProductVendor>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}

			try
			{
				var query = new RdbQuery(typeof(ProductVendor));
				query.AddClause(ProductVendor.VendorIdEntityColumn, EntityQueryOp.EQ, vendorId);
				query.AddClause(ProductVendor.ProductIdEntityColumn, EntityQueryOp.In, idList);
				list = PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}

		/// <summary>
		/// Runs pass-through SQL that joins primary-vendor ProductVendors to InvStoreQty rows for
		/// invGroupId. It returns nothing; only the elapsed time reaches the trace log.
		/// </summary>
		public void GetByViewTest(PersistenceManager manager, long invGroupId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			try
			{
				var timer = System.Diagnostics.Stopwatch.StartNew();

				string sql = @"SELECT pv.Id ,pv.productId ,pv.VendorId ,pv.Cost AS VendorCost ,isq.InvGroupId FROM ProductVendors AS pv INNER JOIN InvStoreQty AS isq ON isq.ProductId = pv.ProductId WHERE pv.IsPrimaryVendor = 1 " +
			 $"AND isq.InvGroupId = {invGroupId}";

				var viewName = "GetCategoryItemCount";

				Type rowType = null;
				// Builds the row type that PassthruRdbQuery needs to shape the SQL results into
				// DynamicEntity rows, using the name in viewName.
				rowType = EntityTools.CreateType(rowType, viewName, LoggingService.Instance, exCoreInfo.LoggingLevel);

				var pq = new PassthruRdbQuery(rowType, sql);

				var entityList = manager.GetEntities<DynamicEntity>(pq);

				// Timing uses the stopwatch started at the top of the method, so it covers
				// building the type and running the query.
				logger.LogTrace(LogLineUtil.Timing("Get VendorCosts By View Test", ref timer), exCoreInfo.LoggingLevel);

				if (entityList != null)
				{
					if (entityList.Count > 0)
					{
						foreach (DynamicEntity item in entityList)
						{
							var rowData = item.ItemArray;
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo);
			}
		}
	}
}
