using System;
using System.Collections.Generic;
using EntityServices.Interfaces;
using EntityServices.Utilities;

using IdeaBlade;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
  /// <summary>
  /// Class that implements <see cref="IPersistenceService{TModel}"/> that deals with <see cref="global::RT2_5.Models.viewProductSizeColorCombination"/>
  /// This file can be extended with partial classes. DO NOT modify this file.
  /// </summary>
  public partial class viewProductSizeColorCombinationService : IPersistenceService<global::RT2_5.Models.viewProductSizeColorCombination>
  {

    #region Methods

    /// <summary>
    /// Holds no state and owns nothing. The manager, logger and strategy arrive with each call, so
    /// there is nothing to release here.
    /// </summary>
    public void Dispose()
    {

    }

    /// <summary>
    /// Returns a list of entities based on a search criteria 
    /// </summary>
    /// <param name="manager">Persistence Manager</param>
    /// <param name="searchParams">Search parameters DTO</param>
    /// <param name="logger">Reference to logger service</param>
    /// <param name="strategy">Query Strategy </param>
    /// <returns>List of entities</returns>
    public EntityList<global::RT2_5.Models.viewProductSizeColorCombination> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
      {
        // This list is returned unchanged when searchParams is null or another DTO type, or when
        // the query throws. Callers get an empty list, not null.
        EntityList<global::RT2_5.Models.viewProductSizeColorCombination> results = new EntityList<global::RT2_5.Models.viewProductSizeColorCombination>();

        try
      {
        if (searchParams is EntityServices.DTO.viewProductSizeColorCombinationsSearchDTO)
        {
          EntityServices.DTO.viewProductSizeColorCombinationsSearchDTO criteria  = searchParams as EntityServices.DTO.viewProductSizeColorCombinationsSearchDTO;
          RdbQuery query = new RdbQuery(typeof(global::RT2_5.Models.viewProductSizeColorCombination));
          // Both clauses are always added, so only rows for that company with exactly that Sku
          // come back. There is no partial Sku match.
          query.AddClause(global::RT2_5.Models.viewProductSizeColorCombinationDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, criteria.CompanyCode);
          query.AddClause(global::RT2_5.Models.viewProductSizeColorCombinationDataRow.SkuEntityColumn, EntityQueryOp.EQ, criteria.Sku);
          results = PmUtilities.GetEntities<global::RT2_5.Models.viewProductSizeColorCombination>(manager, query, strategy, 1);
        }
      }
      catch (Exception ex)
      {
        // Any exception from building or running the query is logged here, and the empty list is
        // kept.
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return results;
    }

    /// <summary>
    /// Transforms an RdbQuery to an EntityList of entities
    /// </summary>
    /// <param name="manager">PersistenceManager</param>
    /// <param name="logger">Reference to logger service</param>
    /// <param name="query">RdbQuery</param>
    /// <param name="strategy">Query Strategy </param>
    /// <param name="loggingLevel">logging level</param>
    /// <returns></returns>
    public EntityList<global::RT2_5.Models.viewProductSizeColorCombination> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // Reassigned only when the query succeeds; otherwise the empty list is returned.
      EntityList<global::RT2_5.Models.viewProductSizeColorCombination> results = new EntityList<global::RT2_5.Models.viewProductSizeColorCombination>();
      try
      {
        results = PmUtilities.GetEntities<global::RT2_5.Models.viewProductSizeColorCombination>(manager, query, strategy, 1);
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
      }
      return results;
    }
    #endregion Methods

      public viewProductSizeColorCombination GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
      {
          // The view has no key column, so there is no row to find by Id.
          return null;
      }

      public EntityList<viewProductSizeColorCombination> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
      {
          if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
          {
              logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
              return new EntityList<viewProductSizeColorCombination>();
          }
          try
          {
              return PmUtilities.GetPages<viewProductSizeColorCombination>(manager, query, strategy);
          }
          catch (Exception ex)
          {
              logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
          }
          return new EntityList<viewProductSizeColorCombination>();
      }
  }
}
