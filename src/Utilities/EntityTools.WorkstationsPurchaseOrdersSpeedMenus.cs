/*
 * Lookup helpers that build IdeaBlade RdbQuery filters for workstations, purchase orders, product
 * statuses, types and images, departments, security groups, web price push requests, work orders,
 * speed menus, e-conduit settings and promotion package details, then run them through a
 * PersistenceManager under the caller's QueryStrategy. Each method either hands the query to a
 * service wrapper's ToEntityList or GetById, or calls GetEntity, GetEntities or
 * PmUtilities.GetEntities directly. Service objects are created in using blocks so they are
 * disposed once the call returns. Error handling differs per method: some catch, log and return
 * null or an empty list, while others let exceptions reach the caller.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {

    /// <summary>
    /// Runs the query once as a non-overlapping paged query of pageSize rows, then again with
    /// QueryStrategy.CacheOnly. Only the second, cache-only result is returned, so it holds
    /// whatever matching rows the manager's cache has after the paged fetch. Any exception is
    /// logged and turns into a new empty list, never null.
    /// </summary>
    public static EntityList<viewInvStoreQtyProductDetail> GetViewInvStoreQtyProductDetailPaged(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, int pageSize, ILoggingService logger, ExCoreInfo exCoreInfo)
    {
      try
      {
        var result = new EntityList<viewInvStoreQtyProductDetail>();
        using (var service = new Services.viewInvStoreQtyProductDetailsService())
        {
          var pQuery = new PagedRdbQuery(query)
          {
            PageSize = pageSize,
            PagesShouldOverlap = false
          };
          var entityListPaged = new EntityList<viewInvStoreQtyProductDetail>();
          entityListPaged = service.ToEntityListPaged(manager, Services.LoggingService.Instance, pQuery, strategy, exCoreInfo.LoggingLevel);
          result = service.ToEntityList(manager, logger, query, QueryStrategy.CacheOnly, exCoreInfo.LoggingLevel);
          return result;
        }
      }
      catch(Exception ex)
      {
       logger.LogException(ex, exCoreInfo);
        return new EntityList<viewInvStoreQtyProductDetail>();
      }
    }
    /// <summary>
    /// Matches settings on all three keys (company, inventory group and workstation) and returns
    /// the first match, or null when nothing matches or the query throws. Errors are logged through
    /// the LoggingService singleton with exCoreInfo.
    /// </summary>
    public static EConduitSettings GetEConduitSettings(PersistenceManager manager, long companyCode, long invGroupId, long workStationId, QueryStrategy queryStrategy, ILoggingService instance, ExCoreInfo exCoreInfo)
    {
      try
      {
        var query = new RdbQuery(typeof(EConduitSettings));
        query.AddClause(EConduitSettingsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
        query.AddClause(EConduitSettingsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
        query.AddClause(EConduitSettingsDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, workStationId);
        // The null-conditional operators let a null result from PmUtilities flow through as a null
        // return instead of throwing.
        var data = PmUtilities.GetEntities<EConduitSettings>(manager, query, queryStrategy, 1)?.ToList();
        return data?.FirstOrDefault();
      }
      catch (Exception exception)
      {
        Services.LoggingService.Instance.LogException(exception, exCoreInfo);
        return null;
      }
    }
    /// <summary>
    /// Returns every image whose ProductId equals id. There is no try/catch, so exceptions reach
    /// the caller.
    /// </summary>
    public static EntityList<ProductImage> GetProductImages(PersistenceManager persistenceManager, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
    {
      using (var service = new Services.ProductImageService())
      {
        var query = new RdbQuery(typeof(ProductImage));
        query.AddClause(ProductImageDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, id);
        return service.ToEntityList(persistenceManager, logger, query, strategy, loggingLevel);
      }
    }
    /// <summary>
    /// Looks up by primary key through the service's GetById, passing the strategy and logging
    /// level through unchanged.
    /// </summary>
    public static PurchaseOrder GetPurchaseOrderById(PersistenceManager persistenceManager, long id, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
    {
      using (var service = new Services.PurchaseOrderService())
      {
        return service.GetById(persistenceManager, id, logger, strategy, loggingLevel);
      }
    }

    /// <summary>
    /// Builds an In clause over ids, so one query returns every purchase order whose Id is in the
    /// list. Ids with no row simply produce no entry.
    /// </summary>
    public static EntityList<PurchaseOrder> GetPurchaseOrdersByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
    {
      using (var service = new Services.PurchaseOrderService())
      {
        var query = new RdbQuery(typeof(PurchaseOrder));
        query.AddClause(PurchaseOrderDataRow.IdEntityColumn, EntityQueryOp.In, ids);
        return service.ToEntityList(persistenceManager, logger, query, strategy, loggingLevel);
      }
    }

    /// <summary>
    /// Matches id against the detail's Id column and returns the single entity GetEntity yields for
    /// it under the given strategy. Nothing is caught here.
    /// </summary>
    public static PurchaseOrderDetail GetPurchaseOrderDetailByTransactionDetailId(PersistenceManager manager, long id, QueryStrategy strategy)
    {
      var query = new RdbQuery(typeof(PurchaseOrderDetail));

      query.AddClause(PurchaseOrderDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
      var result = manager.GetEntity<PurchaseOrderDetail>(query, strategy);
      return result;
    }

    /// <summary>
    /// Returns null after logging if the query throws; otherwise whatever GetEntity returns for
    /// that Id.
    /// </summary>
    public static WorkOrderProperty GetWorkOrderPropertyById(PersistenceManager persistenceManager, long id, QueryStrategy queryStrategy, Services.LoggingService instance, ExCoreInfo exCoreInfo)
    {
      try
      {
        var query = new RdbQuery(typeof(WorkOrderProperty));
        query.AddClause(WorkOrderPropertyDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
        return persistenceManager.GetEntity<WorkOrderProperty>(query, queryStrategy);
      }
      catch (Exception exception)
      {
        instance.LogException(exception, exCoreInfo);
        return null;
      }
    }

    /// <summary>
    /// A workstation is identified by its name together with inventory group and company code, so
    /// the same name can exist under other groups or companies without matching.
    /// </summary>
    public static Workstation GetWorkstationByWorkstationName(PersistenceManager manager, string workstationName, long invGroupId, long companyCode, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
    {
      try
      {
        RdbQuery query = new RdbQuery(typeof(Workstation));
        query.AddClause(WorkstationDataRow.WorkstationNameEntityColumn, EntityQueryOp.EQ, workstationName);
        query.AddClause(WorkstationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
        query.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

        Workstation result = manager.GetEntity<Workstation>(query, strategy);
        return result;
      }
      catch (Exception exception)
      {
        // The exception is logged and execution falls through to the shared return null below.
        logger.LogException(exception, exCoreInfo);
      }
      return null;
    }

    /// <summary>
    /// Unlike the name lookup, failures are logged with empty strings for the three context
    /// arguments and only the logging level, since no ExCoreInfo is passed in.
    /// </summary>
    public static Workstation GetWorkstationByWorkstationId(PersistenceManager manager, long workstationId, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
    {
      try
      {
        using (var service = new Services.WorkstationService())
        {
          return service.GetById(manager, workstationId, logger, strategy, loggingLevel);
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return null;
    }

    /// <summary>
    /// Returns all workstations for the company in exCoreInfo.CompanyCode. The list is created
    /// before the try, so a failed query is logged and still returns an empty list, not null.
    /// </summary>
    public static EntityList<Workstation> GetWorkstations(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
    {
      EntityList<Workstation> result = new EntityList<Workstation>();
      try
      {
        var query = new RdbQuery(typeof(Workstation));
        query.AddClause(WorkstationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
        // Results are copied into the pre-made list so the method has one return value on both the
        // success and the failure path.
        result.AddRange(manager.GetEntities<Workstation>(query, strategy));
      }
      catch (Exception exception)
      {
        logger.LogException(exception, exCoreInfo);
      }
      return result;
    }
    /// <summary>
    /// Primary-key lookup through the service; exceptions are not caught here.
    /// </summary>
    public static ProductStatus GetProductStatusById(PersistenceManager persistenceManager, long id, QueryStrategy strategy, Services.LoggingService logger, string loggingLevel)
    {
      using (var service = new Services.ProductStatusService())
      {
        return service.GetById(persistenceManager, id, logger, strategy, loggingLevel);
      }
    }
    /// <summary>
    /// Returns all statuses for the company. On error it logs and returns null, unlike
    /// GetWorkstations, so callers must check for null.
    /// </summary>
    public static EntityList<ProductStatus> GetProductStatuses(PersistenceManager persistenceManager, long companyCode, QueryStrategy strategy, Services.LoggingService logger, ExCoreInfo exCoreInfo)
    {
      try
      {
        using (var service = new Services.ProductStatusService())
        {
          var query = new RdbQuery(typeof(ProductStatus));
          query.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
          return service.ToEntityList(persistenceManager, logger, query, strategy, exCoreInfo.LoggingLevel);
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
        return null;
      }
    }
    /// <summary>
    /// The default status is the company's row named "CORE". The first match is returned, or null
    /// if the company has none.
    /// </summary>
    public static ProductStatus GetDefaultProductStatus(PersistenceManager persistenceManager, long companyCode, QueryStrategy strategy)
    {
      using (var service = new Services.ProductStatusService())
      {
        var query = new RdbQuery(typeof(ProductStatus));
        query.AddClause(ProductStatusDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
        query.AddClause(ProductStatusDataRow.NameEntityColumn, EntityQueryOp.EQ, "CORE");
        return PmUtilities.GetEntities<ProductStatus>(persistenceManager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// The default product type is the company's row whose TypeName is "[DEFAULT]", brackets
    /// included. Null if absent.
    /// </summary>
    public static ProductType GetDefaultProductType(PersistenceManager persistenceManager, long companyCode, QueryStrategy strategy)
    {
      using (var service = new Services.ProductTypeService())
      {
        var query = new RdbQuery(typeof(ProductType));
        query.AddClause(ProductTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
        query.AddClause(ProductTypeDataRow.TypeNameEntityColumn, EntityQueryOp.EQ, "[DEFAULT]");
        return PmUtilities.GetEntities<ProductType>(persistenceManager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// The default department is found by Description equal to "DEFAULT", not by a name column.
    /// Null if the company has no such row.
    /// </summary>
    public static Department GetDefaultDepartment(PersistenceManager persistenceManager, long companyCode, QueryStrategy strategy)
    {
      {
        var query = new RdbQuery(typeof(Department));
        query.AddClause(DepartmentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
        query.AddClause(DepartmentDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, "DEFAULT");
        return PmUtilities.GetEntities<Department>(persistenceManager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// Returns all security groups for the company with no further filter.
    /// </summary>
    public static EntityList<SecurityGroup> GetSecurityGroups(PersistenceManager persistenceManager, long companyCode, QueryStrategy strategy, Services.LoggingService logger, string loggingLevel)
    {
      using (var service = new Services.SecurityGroupService())
      {
        var query = new RdbQuery(typeof(SecurityGroup));
        query.AddClause(SecurityGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
        return service.ToEntityList(persistenceManager, logger, query, strategy, loggingLevel);
      }
    }
    /// <summary>
    /// Only unprocessed requests (Processed == false) for the product are considered, so once a
    /// request is marked processed a later call no longer finds it.
    /// </summary>
    public static WebPricePushRequest GetWebPricePushRequestByProductId(PersistenceManager pm, long id, QueryStrategy strategy)
    {
      var query = new RdbQuery(typeof(WebPricePushRequest));
      query.AddClause(WebPricePushRequestDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, id);
      query.AddClause(WebPricePushRequestDataRow.ProcessedEntityColumn, EntityQueryOp.EQ, false);
      var result = pm.GetEntity<WebPricePushRequest>(query, strategy);
      return result;
    }
    /// <summary>
    /// Unlike the single-product lookup, this In query has no Processed filter, so it returns
    /// processed and unprocessed requests for every listed product.
    /// </summary>
    public static EntityList<WebPricePushRequest> GetWebPricePushRequestsByProductIds(PersistenceManager pm, List<long> ids, QueryStrategy strategy)
    {
      var query = new RdbQuery(typeof(WebPricePushRequest));
      query.AddClause(WebPricePushRequestDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);
      return PmUtilities.GetEntities<WebPricePushRequest>(pm, query, strategy, 1);
    }
    /// <summary>
    /// The span on Product_WorkOrderDetail loads the related product in the same fetch, so callers
    /// can reach it without a second query. Failures are logged with crashReport set and the method
    /// returns null.
    /// </summary>
    public static WorkOrderDetail GetWorkOrderDetailById(PersistenceManager manager, long workOrderDetailId, QueryStrategy strategy, ILoggingService instance, ExCoreInfo exCoreInfo)
    {
      try
      {
        using (var service = new Services.WorkOrderDetailService())
        {
          var query = new RdbQuery(typeof(WorkOrderDetail));
          query.AddClause(WorkOrderDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, workOrderDetailId);
          query.AddSpan(EntityRelations.Product_WorkOrderDetail);
          return manager.GetEntity<WorkOrderDetail>(query, strategy);
        }
      }
      catch (Exception exception)
      {
        instance.LogException(exception, exCoreInfo, crashReport: true);
        return null;
      }
    }
    /// <summary>
    /// Finds the work order detail linked to a transaction detail, with the related product spanned
    /// in, and returns the first match or null. Exceptions are logged without crashReport.
    /// </summary>
    public static WorkOrderDetail GetWorkOrderDetailByTransactionDetailId(PersistenceManager manager, long transactionDetailId, QueryStrategy strategy, ILoggingService instance, ExCoreInfo exCoreInfo)
    {
      try
      {
        using (var service = new Services.WorkOrderDetailService())
        {
          var query = new RdbQuery(typeof(WorkOrderDetail));
          query.AddClause(WorkOrderDetailDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, transactionDetailId);
          query.AddSpan(EntityRelations.Product_WorkOrderDetail);
          return PmUtilities.GetEntities<WorkOrderDetail>(manager, query, strategy, 1)?.FirstOrDefault();
        }
      }
      catch (Exception exception)
      {
        instance.LogException(exception, exCoreInfo);
        return null;
      }
    }
    /// <summary>
    /// Spans SpeedMenu_SpeedMenuPage so the menu's pages come back with it. Returns the first match
    /// or null.
    /// </summary>
    public static SpeedMenu GetSpeedMenuById(PersistenceManager manager, QueryStrategy strategy, long id)
    {
      using (var service = new Services.SpeedMenuService())
      {
        var query = new RdbQuery(typeof(SpeedMenu));
        query.AddClause(SpeedMenuDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
        query.AddSpan(EntityRelations.SpeedMenu_SpeedMenuPage);
        return PmUtilities.GetEntities<SpeedMenu>(manager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// Two spans load both the parent menu and the page's items in the same fetch as the page.
    /// </summary>
    public static SpeedMenuPage GetSpeedMenuPageById(PersistenceManager manager, QueryStrategy strategy, long id)
    {
      using (var service = new Services.SpeedMenuPageService())
      {
        var query = new RdbQuery(typeof(SpeedMenuPage));
        query.AddClause(SpeedMenuPageDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
        query.AddSpan(EntityRelations.SpeedMenu_SpeedMenuPage);
        query.AddSpan(EntityRelations.SpeedMenuPage_SpeedMenuPageItem);
        return PmUtilities.GetEntities<SpeedMenuPage>(manager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// Plain lookup by Id with no spans, so related page or menu data is not fetched with the item.
    /// </summary>
    public static SpeedMenuPageItem GetSpeedMenuPageItemById(PersistenceManager manager, QueryStrategy strategy, long id)
    {
      using (var service = new Services.SpeedMenuPageItemService())
      {
        var query = new RdbQuery(typeof(SpeedMenuPageItem));
        query.AddClause(SpeedMenuPageItemDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
        return PmUtilities.GetEntities<SpeedMenuPageItem>(manager, query, strategy, 1)?.FirstOrDefault();
      }
    }
    /// <summary>
    /// In query over the id list that returns every matching item. Ids with no row are simply
    /// absent from the result.
    /// </summary>
    public static EntityList<SpeedMenuPageItem> GetSpeedMenuPageItemByIds(PersistenceManager manager, QueryStrategy strategy, List<long> ids)
    {
      using (var service = new Services.SpeedMenuPageItemService())
      {
        var query = new RdbQuery(typeof(SpeedMenuPageItem));
        query.AddClause(SpeedMenuPageItemDataRow.IdEntityColumn, EntityQueryOp.In, ids);
        return PmUtilities.GetEntities<SpeedMenuPageItem>(manager, query, strategy, 1);
      }
    }
    /// <summary>
    /// Primary-key lookup delegated to the service's GetById; exceptions propagate to the caller.
    /// </summary>
    public static PromotionPackageDetail GetPromotionPackageDetailById(PersistenceManager persistenceManager, long id, QueryStrategy strategy, ILoggingService instance, string loggingLevel)
    {
      using (var service = new Services.PromotionPackageDetailService())
      {
        return service.GetById(persistenceManager, id, instance, strategy, loggingLevel);
      }
    }
    }
}
