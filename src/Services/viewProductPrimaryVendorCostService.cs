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
  /// Class that implements <see cref="IPersistenceService{TModel}"/> that deals with <see cref="global::RT2_5.Models.viewProductPrimaryVendorCost"/>
  /// This file can be extended with partial classes. DO NOT modify this file.
  /// </summary>
  public partial class viewProductPrimaryVendorCostService : IPersistenceService<global::RT2_5.Models.viewProductPrimaryVendorCost>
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
    /// Gets entity by Id
    /// </summary>
    /// <param name="manager">PersistenceManager</param>
    /// <param name="Id">Id</param>
    /// <param name="logger">Reference to logger service</param>
    /// <param name="strategy">Query Strategy </param>
    /// <param name="loggingLevel">logging level</param>
    /// <returns></returns>
    public global::RT2_5.Models.viewProductPrimaryVendorCost GetById(PersistenceManager manager, long Id, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        // The connection check runs before any query is built, so a disconnected manager yields
        // null without touching the database.
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return null;
      }

      try
      {
        RdbQuery qry = new RdbQuery(typeof(global::RT2_5.Models.viewProductPrimaryVendorCost));
        qry.AddClause(global::RT2_5.Models.viewProductPrimaryVendorCostDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
        // The strategy passed in decides whether the cache, the database or both are read.
        return manager.GetEntity<global::RT2_5.Models.viewProductPrimaryVendorCost>(qry, strategy);
      }
      catch (Exception ex)
      {
        // A failed query also yields null, so callers must handle null and cannot tell a failure
        // from a disconnect by the return value.
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        return null;
      }
    }

    /// <summary>
    /// Returns a list of entities based on a search criteria 
    /// </summary>
    /// <param name="manager">Persistence Manager</param>
    /// <param name="searchParams">Search parameters DTO</param>
    /// <param name="logger">Reference to logger service</param>
    /// <param name="strategy">Query Strategy </param>
    /// <returns>List of entities</returns>
    public EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
      {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();
      }
        // This empty list comes back when searchParams is null or not the vendor-cost search DTO,
        // or when the query throws. Callers never get null from this method.
        EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> results = new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();

        try
      {
        if (searchParams is EntityServices.DTO.viewProductPrimaryVendorCostSearchDTO)
        {
          // The inner catch logs and swallows its exception. Control then falls through to the
          // empty list below, and the outer catch does not log it a second time.
          try
          {
            RdbQuery query = new RdbQuery(typeof(global::RT2_5.Models.viewProductPrimaryVendorCost));
            EntityServices.DTO.viewProductPrimaryVendorCostSearchDTO qryparams = searchParams as EntityServices.DTO.viewProductPrimaryVendorCostSearchDTO;
            // Zero or a negative InvGroupId adds no clause. With no clause the query reads every
            // row of the view.
            if (qryparams.InvGroupId > 0)
            {
              query.AddClause(global::RT2_5.Models.viewProductPrimaryVendorCostDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, qryparams.InvGroupId);
            }

            return PmUtilities.GetEntities<global::RT2_5.Models.viewProductPrimaryVendorCost>(manager, query, strategy, 1);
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
    public EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();
      }
      // A fresh empty list per call, returned on failure so the caller never gets null.
      EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> results = new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();
      try
      {
        // Runs the caller's query as given; no clauses are added here.
        return PmUtilities.GetEntities<global::RT2_5.Models.viewProductPrimaryVendorCost>(manager, query, strategy, 1);
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        return results;
      }
    }

    /// <summary>
    /// Transforms a PagedRdbQuery to an EntityList of entities
    /// </summary>
    /// <param name="manager">PersistenceManager</param>
    /// <param name="logger">Reference to logger service</param>
    /// <param name="query">PagedRdbQuery</param>
    /// <param name="strategy">Query Strategy </param>
    /// <param name="loggingLevel">logging level</param>
    /// <returns></returns>
    public EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();
      }
      EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost> results = new EntityList<global::RT2_5.Models.viewProductPrimaryVendorCost>();
      try
      {
        // Same contract as ToEntityList, but for a paged query.
        return PmUtilities.GetPages<global::RT2_5.Models.viewProductPrimaryVendorCost>(manager, query, strategy, Int32.MaxValue);
      }
      catch (Exception ex)
      {
        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        return results;
      }
    }
    #endregion Methods

  }
}
