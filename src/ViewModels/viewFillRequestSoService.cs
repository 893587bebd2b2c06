/*
 * Reads the viewFillRequestSo view through an IdeaBlade PersistenceManager. It also runs raw SQL
 * passthrough queries that pair fill requests with purchase orders and transaction numbers. Each
 * public method catches its own exceptions and logs them through the supplied ILoggingService.
 * Instead of throwing, it returns an empty list, or null for GetById, so callers see a failure the
 * same way as no data. Id-list lookups are split into batches of 100, each handled by a private
 * _retrieve method whose results are appended. Passthrough rows come back as DynamicEntity objects
 * of a type obtained by name through CreateType, and each row is copied by column position into a
 * FillRequestSoViewModel.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace EntityServices.ViewModels
{
  /// <summary>
  /// Keeps no state: every method receives the manager, logger and query strategy as arguments.
  /// </summary>
  public class viewFillRequestSoService : IPersistenceService<viewFillRequestSo>, IDisposable
  {
    /// <summary>
    /// Nothing is held, so disposing does nothing; it lets the service sit in a using block.
    /// </summary>
    public void Dispose()
    { 
    }

    public EntityList<viewFillRequestSo> GetByCompanyCode(PersistenceManager manager, long companyCode,
      ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
      try
      {
        // When the manager is disconnected the try falls through and an empty list is returned
        // without any log entry.
        if (manager.IsConnected == true)
        {
          RdbQuery qry = new RdbQuery(typeof(viewFillRequestSo));
          qry.AddClause(viewFillRequestSo.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
          return PmUtilities.GetEntities<viewFillRequestSo>(manager, qry, strategy, 1);
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return new EntityList<viewFillRequestSo>();
    }

    public EntityList<viewFillRequestSo> SearchBy(PersistenceManager manager, 
      IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
      EntityList<viewFillRequestSo> retList = new EntityList<viewFillRequestSo>();

      // Unlike the other lookups, a disconnected manager is logged at info level before the empty
      // list is returned.
      if (manager.IsConnected == false)
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return retList;
      }

      try
      {
        // Any other DTO type is ignored and yields the empty list without a log entry.
        if (searchParams is viewFillRequestSoSearchDTO)
        {
          try
          {
            int ctr = 0;
            viewFillRequestSoSearchDTO localSearchParams = searchParams as viewFillRequestSoSearchDTO;

            RdbQuery qry = new RdbQuery(typeof(viewFillRequestSo));

            // Each criterion adds an equality clause only when it is set, meaning a positive
            // number or a non-null IsProcessed. Zero or negative values leave that column
            // unfiltered, so with nothing set the query carries no clauses.
            if (localSearchParams.CompanyCode > 0)
            {
              qry.AddClause(viewFillRequestSo.CompanyCodeEntityColumn, EntityQueryOp.EQ, localSearchParams.CompanyCode);
              ctr++;
            }

            if (localSearchParams.InvGroupId > 0)
              qry.AddClause(viewFillRequestSo.InvGroupIdEntityColumn, EntityQueryOp.EQ, localSearchParams.InvGroupId);

            if (localSearchParams.WorkstationId > 0)
              qry.AddClause(viewFillRequestSo.WorkstationIdEntityColumn, EntityQueryOp.EQ, localSearchParams.WorkstationId);

            if (localSearchParams.ProductId > 0)
              qry.AddClause(viewFillRequestSo.ProductIdEntityColumn, EntityQueryOp.EQ, localSearchParams.ProductId);

            if (localSearchParams.IsProcessed != null)
              qry.AddClause(viewFillRequestSo.IsProcessedEntityColumn, EntityQueryOp.EQ, localSearchParams.IsProcessed);

            if(localSearchParams.Id > 0)
            {
              qry.AddClause(viewFillRequestSo.IdEntityColumn, EntityQueryOp.EQ, localSearchParams.Id);
              ctr++;
            }

            return PmUtilities.GetEntities<viewFillRequestSo>(manager, qry, strategy, 1);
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

      return retList;
    }

    /// <summary>
    /// Runs a query the caller already built, so callers can use clauses beyond those SearchBy
    /// supports.
    /// </summary>
    public EntityList<viewFillRequestSo> ToEntityList(PersistenceManager manager, 
      ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
      EntityList<viewFillRequestSo> retList = new EntityList<viewFillRequestSo>();
      try
      {
        retList = PmUtilities.GetEntities<viewFillRequestSo>(manager, query, strategy, 1);
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return retList;
    }

    /// <summary>
    /// Like ToEntityList, for a paged query: every page is read, and a failure is logged and
    /// gives an empty list.
    /// </summary>
    public EntityList<viewFillRequestSo> ToEntityListPaged(PersistenceManager manager,
      ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
      EntityList<viewFillRequestSo> retList = new EntityList<viewFillRequestSo>();
      try
      {
        retList = PmUtilities.GetPages<viewFillRequestSo>(manager, query, strategy, int.MaxValue);
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return retList;
    }

    /// <summary>
    /// Returns null rather than an empty object when the manager is disconnected or the query
    /// throws, so callers must check for null.
    /// </summary>
    public viewFillRequestSo GetById(PersistenceManager manager, long Id, ILoggingService logger, 
      QueryStrategy strategy, string loggingLevel)
    {
      try
      {
        if (manager.IsConnected == true)
        {
          RdbQuery qry = new RdbQuery(typeof(viewFillRequestSo));
          qry.AddClause(viewFillRequestSoDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

          return manager.GetEntity<viewFillRequestSo>(qry, strategy);
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return null;
    }

    /// <summary>
    /// Looks up rows by purchase order detail Id in batches of 100 so each IN clause stays bounded.
    /// For 250 Ids the loop runs twice (250, then 150, exceed 100), leaving 50 for the final call:
    /// three queries whose results are concatenated in order.
    /// </summary>
    public EntityList<viewFillRequestSo> GetByPODIdList(PersistenceManager manager, List<long> idList,
      ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
      EntityList<viewFillRequestSo> retList = new EntityList<viewFillRequestSo>();
      try
      {
        int strLen = 100;
        // A null list throws here and is caught, giving an empty result.
        idList = idList.ToList();
        while (idList.Count > strLen)
        {
          var tmpList = idList.Take(strLen).ToList();
          // Batches are removed from a copy, so the caller's list is left unchanged.
          idList.RemoveRange(0, strLen);
          // The retrieve method catches its own errors, so a failing batch adds nothing while the
          // other batches still contribute.
          retList.AddRange(GetByPODIdList_retrieve(manager, tmpList, logger, strategy, loggingLevel));
        }
        // The remainder, 1 to 100 Ids, or none when the input was empty, is queried after the
        // loop.
        retList.AddRange(GetByPODIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return retList;
    }

    private EntityList<viewFillRequestSo> GetByPODIdList_retrieve(PersistenceManager manager, List<long> idList,
      ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
      try
      {
        if (manager.IsConnected == true)
        {
          RdbQuery qry = new RdbQuery(typeof(viewFillRequestSo));
          // EntityQueryOp.In matches a row whose purchase order detail Id is any Id in the batch.
          qry.AddClause(viewFillRequestSoDataRow.PurchaseOrderDetailIdEntityColumn, EntityQueryOp.In, idList);

          return PmUtilities.GetEntities<viewFillRequestSo>(manager, qry, strategy, 1);
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return new EntityList<viewFillRequestSo>();
    }

    /// <summary>
    /// Returns one row per purchase order and transaction number pair, carrying the smallest fill
    /// request Id of that group. It covers the company's purchase orders that were either created
    /// within the date range or have one of the listed order statuses.
    /// </summary>
    public List<FillRequestSoViewModel> GetLinkedTransactions_passthru(PersistenceManager manager, 
      long companyCode, DateTime startDate, DateTime endDate,
      ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
    {
      List<FillRequestSoViewModel> retList = new List<FillRequestSoViewModel>();
      try
      {
        string className = "GetLinkedTransactions_passthru";
        Type type = null;
        // The dynamic entity type is looked up by name, built only on first use and shared by all
        // three passthrough overloads.
        type = viewFillRequestSoService.CreateType(type, className);

        // BETWEEN includes both ends, and the dates are written with InvariantCulture down to
        // milliseconds, so the SQL text does not depend on the current culture. ISNULL turns a
        // missing transaction number into an empty string. The OR sits inside the parentheses, so
        // the company filter applies to both alternatives.
        string queryStr = "SELECT MIN(fr.Id) AS Id " +
          ",pd.PurchaseOrderId " +
          ",ISNULL(t.TransactionNumber, '') AS TransactionNumber " +
          "FROM dbo.FillRequestSo AS fr " +
          "INNER JOIN dbo.Transactions AS t ON t.Id = fr.TransactionId " +
          "INNER JOIN dbo.PurchaseOrderDetails AS pd ON pd.Id = fr.PurchaseOrderDetailId " +
          "INNER JOIN dbo.PurchaseOrders AS po ON po.Id = pd.PurchaseOrderId " +
          string.Format("WHERE fr.CompanyCode = {0} ", companyCode) +
          string.Format(CultureInfo.InvariantCulture, "AND (po.CreateDate BETWEEN '{0:yyyy-MM-ddTHH:mm:ss.fff}' AND '{1:yyyy-MM-ddTHH:mm:ss.fff}' ", startDate, endDate) +
          "OR po.OrderStatusId IN (1, 2, 3))" +
          "GROUP BY pd.PurchaseOrderId, t.TransactionNumber";

        IEntityQuery query = new PassthruRdbQuery(type, queryStr);

        // Passthrough results come back as DynamicEntity rows whose ItemArray holds the selected
        // columns in SELECT order.
        IList<DynamicEntity> dynaList = manager.GetEntities<DynamicEntity>(query);
        if (dynaList != null && dynaList.Count > 0)
        {
          foreach (var row in dynaList)
          {
            var obj = row.ItemArray;
            FillRequestSoViewModel o = new FillRequestSoViewModel();

            // Columns are read by position as Id, PurchaseOrderId and TransactionNumber; a row
            // with fewer columns gets 0 or an empty string for the missing ones.
            o.Id = obj.Length > 0 ? (long)obj[0] : 0;
            o.PurchaseOrderId = obj.Length > 1 ? (long)obj[1] : 0;
            o.TransactionNumber = obj.Length > 2 ? (string)obj[2] : string.Empty;

            retList.Add(o);
          }
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
      return retList;
    }

    /// <summary>
    /// Same query and row mapping as the date-range overload, narrowed to one purchase order of the
    /// company instead of a date or status filter.
    /// </summary>
    public List<FillRequestSoViewModel> GetLinkedTransactions_passthru(PersistenceManager manager, 
      long companyCode, long purchaseOrderId,
      ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
    {
      List<FillRequestSoViewModel> retList = new List<FillRequestSoViewModel>();
      try
      {
        string className = "GetLinkedTransactions_passthru";
        Type type = null;
        type = viewFillRequestSoService.CreateType(type, className);

        string queryStr = "SELECT MIN(fr.Id) AS Id " +
          ",pd.PurchaseOrderId " +
          ",ISNULL(t.TransactionNumber, '') AS TransactionNumber " +
          "FROM dbo.FillRequestSo AS fr " +
          "INNER JOIN dbo.Transactions AS t ON t.Id = fr.TransactionId " +
          "INNER JOIN dbo.PurchaseOrderDetails AS pd ON pd.Id = fr.PurchaseOrderDetailId " +
          "INNER JOIN dbo.PurchaseOrders AS po ON po.Id = pd.PurchaseOrderId " +
          string.Format("WHERE fr.CompanyCode = {0} ", companyCode) +
          string.Format("AND pd.PurchaseOrderId = {0} ", purchaseOrderId) +
          "GROUP BY pd.PurchaseOrderId, t.TransactionNumber";

        IEntityQuery query = new PassthruRdbQuery(type, queryStr);

        IList<DynamicEntity> dynaList = manager.GetEntities<DynamicEntity>(query);
        if (dynaList != null && dynaList.Count > 0)
        {
          foreach (var row in dynaList)
          {
            var obj = row.ItemArray;
            FillRequestSoViewModel o = new FillRequestSoViewModel();

            o.Id = obj.Length > 0 ? (long)obj[0] : 0;
            o.PurchaseOrderId = obj.Length > 1 ? (long)obj[1] : 0;
            o.TransactionNumber = obj.Length > 2 ? (string)obj[2] : string.Empty;

            retList.Add(o);
          }
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
      return retList;
    }

    /// <summary>
    /// Splits the purchase order Ids into batches of 100 as GetByPODIdList does, so each batch
    /// becomes its own IN list.
    /// </summary>
    public List<FillRequestSoViewModel> GetLinkedTransactions_passthru(PersistenceManager manager, 
      long companyCode, List<long> poIds,
      ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
    {
      List<FillRequestSoViewModel> retList = new List<FillRequestSoViewModel>();
      try
      {
        int strLen = 100;
        poIds = poIds.ToList();
        while (poIds.Count > strLen)
        {
          var tmpList = poIds.Take(strLen).ToList();
          // As in GetByPODIdList, a copy is consumed and the caller's list is left unchanged.
          poIds.RemoveRange(0, strLen);
          retList.AddRange(GetLinkedTransactions_passthru_retrieve(manager, companyCode, tmpList, logger, strategy, exCoreInfo));
        }
        retList.AddRange(GetLinkedTransactions_passthru_retrieve(manager, companyCode, poIds, logger, strategy, exCoreInfo));
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
      return retList;
    }

    private List<FillRequestSoViewModel> GetLinkedTransactions_passthru_retrieve(PersistenceManager manager, 
      long companyCode, List<long> poIds,
      ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
    {
      List<FillRequestSoViewModel> retList = new List<FillRequestSoViewModel>();
      try
      {
        // A null or empty batch skips the database; the null-conditional makes a null list compare
        // as false.
        if (poIds?.Count > 0)
        {
          string className = "GetLinkedTransactions_passthru";
          Type type = null;
          type = viewFillRequestSoService.CreateType(type, className);

          // The Ids are joined with commas into a literal IN list, so the batch 5, 9, 12 becomes
          // IN (5, 9, 12).
          string queryStr = "SELECT MIN(fr.Id) AS Id " +
            ",pd.PurchaseOrderId " +
            ",ISNULL(t.TransactionNumber, '') AS TransactionNumber " +
            "FROM dbo.FillRequestSo AS fr " +
            "INNER JOIN dbo.Transactions AS t ON t.Id = fr.TransactionId " +
            "INNER JOIN dbo.PurchaseOrderDetails AS pd ON pd.Id = fr.PurchaseOrderDetailId " +
            "INNER JOIN dbo.PurchaseOrders AS po ON po.Id = pd.PurchaseOrderId " +
            string.Format("WHERE fr.CompanyCode = {0} ", companyCode) +
            "AND pd.PurchaseOrderId IN (" + string.Join(", ", poIds) + ") " +
            "GROUP BY pd.PurchaseOrderId, t.TransactionNumber";

          IEntityQuery query = new PassthruRdbQuery(type, queryStr);

          IList<DynamicEntity> dynaList = manager.GetEntities<DynamicEntity>(query);
          if (dynaList != null && dynaList.Count > 0)
          {
            foreach (var row in dynaList)
            {
              var obj = row.ItemArray;
              FillRequestSoViewModel o = new FillRequestSoViewModel();

              o.Id = obj.Length > 0 ? (long)obj[0] : 0;
              o.PurchaseOrderId = obj.Length > 1 ? (long)obj[1] : 0;
              o.TransactionNumber = obj.Length > 2 ? (string)obj[2] : string.Empty;

              retList.Add(o);
            }
          }
        }
      }
      catch (Exception ex)
      {
        logger.LogException(ex, exCoreInfo);
      }
      return retList;
    }

    /// <summary>
    /// Looks the type up in EntityTypeInfo by its dynamic type key. Only when none is registered is
    /// a new DynamicEntity type built under the "Default" key, so later calls reuse it. The type
    /// passed in is overwritten and plays no part in the result.
    /// </summary>
    public static Type CreateType(Type inputType, string typeName)
    {
      var tInfo = EntityTypeInfo.GetByDynamicTypeKey(typeName);
      if (tInfo == null)
        inputType = DynamicEntityTypeBuilder.CreateType(typeName, "Default");
      else
        inputType = tInfo.EntityType;
      return inputType;
    }
  }
}
