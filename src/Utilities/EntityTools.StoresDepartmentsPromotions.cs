/*
 * Read helpers for inventory groups, workstations, departments, categories, company info,
 * promotions, coupons, tender types and per-store product quantities, plus a builder for
 * store-targeted notifications. Each lookup either builds an RdbQuery from equality or In clauses,
 * sometimes with spans for related rows, and runs it through the PersistenceManager or PmUtilities
 * with the caller's QueryStrategy, or hands the work to a per-entity service created in a using
 * block so it is disposed after the call. Several methods catch exceptions, log them and return an
 * empty list or null instead of throwing, so callers must handle both outcomes. The batched
 * InvStoreQty lookup splits a long id list into groups of 250 and merges each group's results into
 * one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using static EntityServices.Services.LoggingService;
using EntityServices.Services;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;

namespace EntityServices.Utilities
{
	public static partial class EntityTools
	{
		/// <summary>
		/// Returns whatever InvGroupService.GetById yields for the id, passing the logger and
		/// logging level on to the service; nothing here catches exceptions, so any failure reaches
		/// the caller.
		/// </summary>
		public static InvGroup GetInvGroupById(PersistenceManager manager, long invGroupId, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (InvGroupService invGroupService = new InvGroupService())
			{
				RdbQuery query = new RdbQuery(typeof(InvGroup));
				query.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				return invGroupService.GetById(manager, invGroupId, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Returns every inventory group whose company code matches, read with the given strategy.
		/// On any exception the error is logged with the caller's ExCoreInfo and an empty list
		/// comes back, so an empty result can mean either that the company has no groups or that
		/// the query failed.
		/// </summary>
		public static EntityList<InvGroup> GetInvGroups(PersistenceManager manager, QueryStrategy strategy, long companyCode, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				using (InvGroupService invGroupService = new InvGroupService())
				{
					RdbQuery query = new RdbQuery(typeof(InvGroup));
					query.AddClause(InvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					return PmUtilities.GetEntities<InvGroup>(manager, query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo, false, "GetInvGroups", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1539);
			}
			// Reached only after the catch has logged an exception, because the try block returns
			// directly on success.
			return new EntityList<InvGroup>();
		}

		/// <summary>
		/// Reads every row of the viewInvGroupDetails view with no filter clause; a failure is
		/// logged and yields an empty list rather than null.
		/// </summary>
		public static EntityList<viewInvGroupDetails> GetInvGroupDetails(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				using (InvGroupService invGroupService = new InvGroupService())
				{
					RdbQuery query = new RdbQuery(typeof(viewInvGroupDetails));
					return PmUtilities.GetEntities<viewInvGroupDetails>(manager, query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo, false, "GetInvGroupDetails", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1559);
			}
			return new EntityList<viewInvGroupDetails>();
		}

		/// <summary>
		/// Overload without logging arguments: it uses the service's three-argument GetById and
		/// lets exceptions propagate.
		/// </summary>
		public static InvGroup GetInvGroupById(PersistenceManager manager, long invGroupId, QueryStrategy strategy)
		{
			using (InvGroupService invGroupService = new InvGroupService())
			{
				RdbQuery query = new RdbQuery(typeof(InvGroup));
				query.AddClause(InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				return invGroupService.GetById(manager, invGroupId, strategy);
			}
		}

		/// <summary>
		/// Returns the workstations assigned to one inventory group; a group with no workstations
		/// and a failed query both give an empty list.
		/// </summary>
		public static EntityList<Workstation> GetWorkstationsByInvGroupId(PersistenceManager manager, QueryStrategy strategy, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				using (WorkstationService workstationService = new WorkstationService())
				{
					RdbQuery query = new RdbQuery(typeof(Workstation));
					query.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
					return PmUtilities.GetEntities<Workstation>(manager, query, strategy);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo, false, "GetWorkstationsByInvGroupId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1589);
			}
			return new EntityList<Workstation>();
		}

		/// <summary>
		/// Print settings for one company, queried directly through PmUtilities without a service
		/// object; errors are logged and give an empty list.
		/// </summary>
		public static EntityList<WorkOrderPrintSetting> GetWorkOrderPrintSettings(PersistenceManager manager, QueryStrategy strategy, long companyCode, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				RdbQuery query = new RdbQuery(typeof(WorkOrderPrintSetting));
				query.AddClause(WorkOrderPrintSettingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
				return PmUtilities.GetEntities<WorkOrderPrintSetting>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, exCoreInfo, false, "GetWorkOrderPrintSettings", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1607);
			}
			return new EntityList<WorkOrderPrintSetting>();
		}

		/// <summary>
		/// Department lookup by its code through DepartmentService; exceptions are not caught here.
		/// </summary>
		public static Department GetDepartmentById(PersistenceManager manager, long departmentCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (DepartmentService departmentService = new DepartmentService())
			{
				return departmentService.GetById(manager, departmentCode, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Loads one department by code and adds spans for its Category and Product relations, so
		/// the related rows are requested along with the department under the same strategy.
		/// </summary>
		public static Department GetDepartmentById_SpanProductAndCategory(PersistenceManager manager, long departmentCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			RdbQuery query = new RdbQuery(typeof(Department));
			query.AddClause(DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, departmentCode);
			query.AddSpan(EntityRelations.Department_Category);
			query.AddSpan(EntityRelations.Department_Product);

			// No try/catch here, so a fetch failure reaches the caller.
			return PmUtilities.GetEntity<Department>(manager, query, strategy);
		}

		/// <summary>
		/// Matches on exact equality of the description column; if several departments share it,
		/// only the first in the returned list is used, and a null list or no match gives null.
		/// </summary>
		public static Department GetDepartmentByDescription(PersistenceManager manager, string department, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			using (DepartmentService departmentService = new DepartmentService())
			{
				RdbQuery query = new RdbQuery(typeof(Department));
				query.AddClause(DepartmentDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, department);
				return departmentService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel)?.FirstOrDefault();
			}
		}

		/// <summary>
		/// Keeps only departments whose Inactive column equals false; rows with Inactive set to
		/// true are left out.
		/// </summary>
		public static EntityList<Department> GetAllActiveDepartments(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			using (DepartmentService departmentService = new DepartmentService())
			{
				RdbQuery query = new RdbQuery(typeof(Department));
				query.AddClause(DepartmentDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
				return departmentService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
			}
		}

		/// <summary>
		/// Category lookup by code, delegated to CategoryService with the caller's logging
		/// settings.
		/// </summary>
		public static Category GetCategoryById(PersistenceManager manager, long categoryCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (CategoryService categoryService = new CategoryService())
			{
				return categoryService.GetById(manager, categoryCode, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Subcategory lookup by code, delegated to SubCategoryService.
		/// </summary>
		public static SubCategory GetSubCategoryById(PersistenceManager manager, long subCategoryCode, QueryStrategy strategy, ILoggingService logger, String loggingLevel)
		{
			using (SubCategoryService subCategoryService = new SubCategoryService())
			{
				return subCategoryService.GetById(manager, subCategoryCode, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Fetches the subcategories for the whole list of category codes in one service call
		/// rather than one call per code.
		/// </summary>
		public static EntityList<SubCategory> GetSubCategoriesByCategoryCodes(PersistenceManager manager, List<long> CategoryCodes, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (SubCategoryService subCategoryService = new SubCategoryService())
			{
				return subCategoryService.GetByCategoryCodes(manager, CategoryCodes, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Reads CompanyInfo rows with no filter and returns the first; a null list or an empty one
		/// gives null.
		/// </summary>
		public static CompanyInfo GetCompanyInfo(PersistenceManager manager, QueryStrategy strategy)
		{
			RdbQuery query = new RdbQuery(typeof(CompanyInfo));
			return PmUtilities.GetEntities<CompanyInfo>(manager, query, strategy)?.FirstOrDefault();
		}

		/// <summary>
		/// Company lookup by its code through CompanyInfoService; unlike GetCompanyInfo it selects
		/// a specific company.
		/// </summary>
		public static CompanyInfo GetCompanyByCompanyCode(PersistenceManager manager, long companyCode, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (CompanyInfoService companyInfoService = new CompanyInfoService())
			{
				return companyInfoService.GetById(manager, companyCode, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Promotion lookup by id through PromotionService; exceptions are not caught here.
		/// </summary>
		public static Promotion GetPromotionById(PersistenceManager manager, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (PromotionService promotionService = new PromotionService())
			{
				return promotionService.GetById(manager, id, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Treats a promotion as used when at least one TransactionDetail row carries its id. The
		/// matching rows are loaded and counted; if the list is null, the ?. yields a null int and
		/// null &gt; 0 is false, so the method returns false.
		/// </summary>
		public static bool HasPromoBeenUsed(PersistenceManager manager, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (TransactionDetailService transactionDetailService = new TransactionDetailService())
			{
				RdbQuery query = new RdbQuery(typeof(TransactionDetail));
				query.AddClause(TransactionDetailDataRow.PromotionIdEntityColumn, EntityQueryOp.EQ, id);
				return transactionDetailService.ToEntityList(manager, logger, query, strategy, loggingLevel)?.Count > 0;
			}
		}

		/// <summary>
		/// Coupon lookup by id through CouponService.
		/// </summary>
		public static Coupon GetCouponById(PersistenceManager manager, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
		{
			using (CouponService couponService = new CouponService())
			{
				return couponService.GetById(manager, id, logger, strategy, loggingLevel);
			}
		}

		/// <summary>
		/// Fetches the single tender type whose type column equals the given string, calling the
		/// manager directly with no logging and no try/catch.
		/// </summary>
		public static TenderType GetTenderType(PersistenceManager manager, QueryStrategy strategy, string type)
		{
			RdbQuery query = new RdbQuery(typeof(TenderType));
			query.AddClause(TenderTypeDataRow.TenderTypeEntityColumn, EntityQueryOp.EQ, type);
			TenderType entity = manager.GetEntity<TenderType>(query, strategy);
			return entity;
		}

		/// <summary>
		/// Builds a notification aimed at a whole store. The store flag is set to true and the user
		/// and workstation flags to false before the routing checks below run, so of the three
		/// receiver ids only ReceivingInvGroupId is filled. Nothing in this method saves the
		/// notification.
		/// </summary>
		public static Notification CreateNotification(PersistenceManager pm, string title, string body, LoggingService logger, string loggingLevel, long employeeId, long workstationId, long invGroupId, int priority, Type type = null, long? id = null)
		{
			try
			{
				// The concrete LoggingService is cast to the models' ILoggingService interface,
				// which is the type Notification.Create takes.
				Notification notification = Notification.Create(pm, employeeId, workstationId, invGroupId, (RT2_5.Models.Interfaces.ILoggingService)logger, loggingLevel);
				notification.ForSpecificStore = true;
				notification.ForSpecificWorkstation = false;
				notification.ForSpecificUser = false;
				// type and id link the notification to a source record: a Transfer type stores id
				// as TransferId and a Receiving type stores it as ReceivingId; a null or any other
				// type sets neither.
				if (type != null && type.Equals(typeof(Transfer)))
				{
					notification.TransferId = id;
				}
				if (type != null && type.Equals(typeof(Receiving)))
				{
					notification.ReceivingId = id;
				}
				// These checks read the flags assigned just above, so changing those assignments
				// changes which receiver id gets written.
				if (notification.ForSpecificUser)
				{
					notification.ReceivingUserId = employeeId;
				}
				if (notification.ForSpecificWorkstation)
				{
					notification.ReceivingWorkstationId = workstationId;
				}
				if (notification.ForSpecificStore)
				{
					notification.ReceivingInvGroupId = invGroupId;
				}
				notification.NotificationTitle = title;
				notification.NotificationBody = body;
				notification.Priority = priority;
				// A new notification starts unread and not marked for deletion.
				notification.HasBeenRead = false;
				notification.MarkedForDeletion = false;
				return notification;
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "CreateNotification", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1766);
				// On failure the error is logged and null is returned, so callers must check the
				// result before using it.
				return null;
			}
		}

		/// <summary>
		/// Returns the quantity row for one product in one store by matching both ids, with the
		/// Product_InvStoreQty span added so the related product is requested too; on error it logs
		/// and returns null.
		/// </summary>
		public static InvStoreQty GetInvStoreQty(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, string loggingLevel)
		{
			try
			{
				RdbQuery query = new RdbQuery(typeof(InvStoreQty));
				query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
				query.AddSpan(EntityRelations.Product_InvStoreQty);
				return manager.GetEntity<InvStoreQty>(query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetInvStoreQty", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1790);
				return null;
			}
		}

		/// <summary>
		/// Returns the quantity rows for one product across every store, with the same product
		/// span; unlike the list methods near the top, a failure returns null rather than an empty
		/// list.
		/// </summary>
		public static EntityList<InvStoreQty> GetAllInvStoreQtyByProductId(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
		{
			try
			{
				RdbQuery query = new RdbQuery(typeof(InvStoreQty));
				query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
				query.AddSpan(EntityRelations.Product_InvStoreQty);
				return PmUtilities.GetEntities<InvStoreQty>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetAllInvStoreQtyByProductId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1810);
				return null;
			}
		}

		/// <summary>
		/// The catch logs through the shared LoggingService Instance, made reachable by the static
		/// using, rather than through the logger parameter.
		/// </summary>
		public static OrderType GetOrderTypeById(PersistenceManager manager, long id, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				using (OrderTypeService orderTypeService = new OrderTypeService())
				{
					return orderTypeService.GetById(manager, id, logger, queryStrategy, exCoreInfo.LoggingLevel);
				}
			}
			catch (Exception ex)
			{
				Instance.LogException(ex, exCoreInfo, false, "GetOrderTypeById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1827);
				return null;
			}
		}

		/// <summary>
		/// Internal, so it is visible only within this assembly. It returns the first product
		/// status that matches both the company code and the exact name, or null when there is
		/// none.
		/// </summary>
		internal static ProductStatus GetProductStatusByName(PersistenceManager manager, long companyCode, QueryStrategy queryStrategy, string name, ILoggingService logger, ExCoreInfo exCoreInfo)
		{
			try
			{
				using (ProductStatusService productStatusService = new ProductStatusService())
				{
					RdbQuery query = new RdbQuery(typeof(ProductStatus));
					query.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
					query.AddClause(ProductStatusDataRow.NameEntityColumn, EntityQueryOp.EQ, name);
					return productStatusService.ToEntityList(manager, logger, query, queryStrategy, exCoreInfo.LoggingLevel)?.FirstOrDefault();
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel, false, "", "", "", "", "GetProductStatusByName", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1846);
			}
			// Reached only after a logged exception, because a successful lookup returns inside
			// the try block.
			return null;
		}

		public static EntityList<InvStoreQty> GetInvStoreQtyByProductIds(PersistenceManager manager, QueryStrategy strategy, List<long> productIds, long invGroupId, ILoggingService logger, string loggingLevel)
		{
			// Created before the try so that batches merged before a failure are still returned
			// from the catch.
			EntityList<InvStoreQty> invStoreQtys = new EntityList<InvStoreQty>();
			try
			{
				// Query the product ids in batches to keep the SQL IN clause small.
				int maxItemsPerList = 250;
				// If productIds is null, ToList throws ArgumentNullException; the catch logs it
				// and returns the still-empty list.
				productIds = productIds.ToList();

				// Each full batch is removed from a copy of productIds, so the caller's list is
				// left unchanged.
				while (productIds.Count > maxItemsPerList)
				{
					// Example: 600 ids give two loop passes of 250, the first 250 ids and then the
					// next 250, and the final call below gets the last 100. Exactly 250 ids skip
					// the loop and go in a single final call, because the test is strictly greater
					// than.
					List<long> sublist = productIds.Take(maxItemsPerList).ToList();
					// Dropping the batch just taken from the front is what moves the loop forward;
					// without it the count never falls and the loop never ends.
					productIds.RemoveRange(0, maxItemsPerList);

					invStoreQtys.AddRange(GetInvStoreQtyByProductIds_retrieve(manager, strategy, sublist, invGroupId, logger, loggingLevel));
				}
				// get the remaining items
				invStoreQtys.AddRange(GetInvStoreQtyByProductIds_retrieve(manager, strategy, productIds, invGroupId, logger, loggingLevel));

				return invStoreQtys;
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetInvStoreQtyByProductIds", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1868);
				// Returns the batches merged before the failure, which may be none.
				return invStoreQtys;
			}
		}
		/// <summary>
		/// Fetches quantity rows for one store whose product id is in the given list, using an In
		/// clause; GetInvStoreQtyByProductIds passes it at most 250 ids at a time. Errors are
		/// logged and give null.
		/// </summary>
		private static EntityList<InvStoreQty> GetInvStoreQtyByProductIds_retrieve(PersistenceManager manager, QueryStrategy strategy, List<long> productIds, long invGroupId, ILoggingService logger, string loggingLevel)
		{
			try
			{
				RdbQuery query = new RdbQuery(typeof(InvStoreQty));
				query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
				query.AddSpan(EntityRelations.Product_InvStoreQty);
				return PmUtilities.GetEntities<InvStoreQty>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetInvStoreQtyByProductIds_retrieve", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1888);
				return null;
			}
		}

		/// <summary>
		/// Passes a fresh copy of the id list to ViewInvStoreQtyService.GetByProductIdList in one
		/// call, with no batching here; a null list makes ToList throw, which is logged and gives
		/// null.
		/// </summary>
		public static EntityList<viewInvStoreQty> GetViewInvStoreQtyByProductIds(PersistenceManager manager, QueryStrategy strategy, List<long> productIds, long invGroupId, ILoggingService logger, string loggingLevel)
		{
			try
			{
				using (ViewInvStoreQtyService viewInvStoreQtyService = new ViewInvStoreQtyService())
				{
					return viewInvStoreQtyService.GetByProductIdList(manager, productIds.ToList(), invGroupId, logger, strategy, loggingLevel);
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetViewInvStoreQtyByProductIds", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1911);
				return null;
			}
		}

		/// <summary>
		/// Reads the detail view rows for one product in one store, matching the view's Id column
		/// against productId; errors are logged and give null.
		/// </summary>
		public static EntityList<viewInvStoreQtyProductDetail> GetViewInvStoreQtyPDByProductId(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, string loggingLevel)
		{
			try
			{
				RdbQuery query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
				query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
				query.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
				return PmUtilities.GetEntities<viewInvStoreQtyProductDetail>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetViewInvStoreQtyPDByProductId", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Utilities\\EntityTools.cs", 1931);
				return null;
			}
		}
	}
}
