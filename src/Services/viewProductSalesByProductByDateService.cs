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
  /// Class that implements <see cref="IPersistenceService{TModel}"/> that deals with <see cref="global::RT2_5.Models.viewProductSalesByProductByDate"/>
  /// This file can be extended with partial classes. DO NOT modify this file.
  /// </summary>
  public partial class viewProductSalesByProductByDateService : IPersistenceService<global::RT2_5.Models.viewProductSalesByProductByDate>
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
    public global::RT2_5.Models.viewProductSalesByProductByDate GetById(PersistenceManager manager, long Id, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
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
        RdbQuery qry = new RdbQuery(typeof(global::RT2_5.Models.viewProductSalesByProductByDate));
        qry.AddClause(global::RT2_5.Models.viewProductSalesByProductByDateDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
        // The strategy passed in decides whether the cache, the database or both are read.
        return manager.GetEntity<global::RT2_5.Models.viewProductSalesByProductByDate>(qry, strategy);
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
    public EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
      {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();
      }
        // This empty list comes back when searchParams is null or not the sales search DTO, or
        // when the query throws. Callers never get null from this method.
        EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> results = new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();

        try
      {
        if (searchParams is EntityServices.DTO.viewProductSalesByProductByDateSearchDTO)
        {
          // The inner catch logs and swallows its exception, so control falls through to the empty
          // list and the outer catch does not log it again.
          try
          {
            RdbQuery query = new RdbQuery(typeof(global::RT2_5.Models.viewProductSalesByProductByDate));
            EntityServices.DTO.viewProductSalesByProductByDateSearchDTO qryparams = searchParams as EntityServices.DTO.viewProductSalesByProductByDateSearchDTO;
            // The company clause is always added, whatever CompanyCode holds, so one search never
            // spans companies.
            query.AddClause(global::RT2_5.Models.viewProductSalesByProductByDateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, qryparams.CompanyCode);
            // Zero or a negative InvGroupId adds no group clause.
            if (qryparams.InvGroupId > 0)
            {
              query.AddClause(global::RT2_5.Models.viewProductSalesByProductByDateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, qryparams.InvGroupId);
            }

            // Both date bounds are inclusive (GE and LE) and apply to the EndDate column, and a
            // null date leaves that side open. If StartDate and EndDate are the same midnight
            // value, only rows whose EndDate is exactly that instant match.
            if (qryparams.StartDate != null)
            {
              query.AddClause(global::RT2_5.Models.viewProductSalesByProductByDateDataRow.EndDateEntityColumn, EntityQueryOp.GE, qryparams.StartDate);
            }

            if (qryparams.EndDate != null)
            {
              query.AddClause(global::RT2_5.Models.viewProductSalesByProductByDateDataRow.EndDateEntityColumn, EntityQueryOp.LE, qryparams.EndDate);
            }
            return PmUtilities.GetEntities<global::RT2_5.Models.viewProductSalesByProductByDate>(manager, query, strategy, 1);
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
    public EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();
      }
      // A fresh empty list per call, returned on failure so the caller never gets null.
      EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> results = new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();
      try
      {
        // Runs the caller's query as given; no clauses are added here.
        return PmUtilities.GetEntities<global::RT2_5.Models.viewProductSalesByProductByDate>(manager, query, strategy, 1);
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
    public EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();
      }
      EntityList<global::RT2_5.Models.viewProductSalesByProductByDate> results = new EntityList<global::RT2_5.Models.viewProductSalesByProductByDate>();
      try
      {
        // Same contract as ToEntityList, but for a paged query.
        return PmUtilities.GetPages<global::RT2_5.Models.viewProductSalesByProductByDate>(manager, query, strategy, Int32.MaxValue);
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
