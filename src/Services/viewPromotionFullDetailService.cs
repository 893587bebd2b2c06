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
  /// Class that implements <see cref="IPersistenceService{TModel}"/> that deals with <see cref="global::RT2_5.Models.viewPromotionFullDetail"/>
  /// This file can be extended with partial classes. DO NOT modify this file.
  /// </summary>
  public partial class viewPromotionFullDetailService : IPersistenceService<global::RT2_5.Models.viewPromotionFullDetail>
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
    public global::RT2_5.Models.viewPromotionFullDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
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
        RdbQuery qry = new RdbQuery(typeof(global::RT2_5.Models.viewPromotionFullDetail));
        qry.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
        // The strategy passed in decides whether the cache, the database or both are read.
        return manager.GetEntity<global::RT2_5.Models.viewPromotionFullDetail>(qry, strategy);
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
    public EntityList<global::RT2_5.Models.viewPromotionFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
      {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();
      }
        // This empty list comes back when searchParams is null or not the promotion search DTO, or
        // when the query throws. Callers never get null from this method.
        EntityList<global::RT2_5.Models.viewPromotionFullDetail> results = new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();

        try
      {
        if (searchParams is EntityServices.DTO.viewPromotionFullDetailSearchDTO)
        {
          // The inner catch logs and swallows its exception, so control falls through to the empty
          // list and the outer catch does not log it again.
          try
          {
            RdbQuery query = new RdbQuery(typeof(global::RT2_5.Models.viewPromotionFullDetail));
            EntityServices.DTO.viewPromotionFullDetailSearchDTO qryparams = searchParams as EntityServices.DTO.viewPromotionFullDetailSearchDTO;
            // Zero or a negative CompanyCode adds no company clause, so the search then covers
            // every company.
            if (qryparams.CompanyCode > 0)
            {
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, qryparams.CompanyCode);
            }

            if (qryparams.InvGroupId > 0)
            {
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, qryparams.InvGroupId);
            }
            // Only an explicit true adds these clauses, and then both the promotion and its store
            // must have their active flag equal to 1.
            if (qryparams.ExcludeInactive == true)
            {
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, 1);
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.StoreIsActiveEntityColumn, EntityQueryOp.EQ, 1);
            }

            if (qryparams.StartBeforeDate != null)
            {
              // Moves the bound to the last millisecond of the given day, so a promotion starting
              // at any time that day still matches. For example, 14:30 on a day becomes
              // 23:59:59.999 of that same day. The cast holds only because null was ruled out just
              // above.
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.StartDateEntityColumn, EntityQueryOp.LE, ((DateTime)qryparams.StartBeforeDate).Date.AddDays(1).AddMilliseconds(-1));
            }

            if (qryparams.EndAfterDate != null)
            {
              // Moves the bound back to the last millisecond of the previous day, so an end date
              // at midnight of the given day still matches. For example, 14:30 on a day becomes
              // 23:59:59.999 of the day before. Combined with StartBeforeDate, this selects
              // promotions running at some point within the requested days.
              query.AddClause(global::RT2_5.Models.viewPromotionFullDetailDataRow.EndDateEntityColumn, EntityQueryOp.GE, ((DateTime)qryparams.EndAfterDate).Date.AddMilliseconds(-1));
            }

            return PmUtilities.GetEntities<global::RT2_5.Models.viewPromotionFullDetail>(manager, query, strategy, 1);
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
    public EntityList<global::RT2_5.Models.viewPromotionFullDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();
      }
      // A fresh empty list per call, returned on failure so the caller never gets null.
      EntityList<global::RT2_5.Models.viewPromotionFullDetail> results = new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();
      try
      {
        // Runs the caller's query as given; no clauses are added here.
        return PmUtilities.GetEntities<global::RT2_5.Models.viewPromotionFullDetail>(manager, query, strategy, 1);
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
    public EntityList<global::RT2_5.Models.viewPromotionFullDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
    {
      // this should be in all service methods.
      if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
      {
        logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
        return new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();
      }
      EntityList<global::RT2_5.Models.viewPromotionFullDetail> results = new EntityList<global::RT2_5.Models.viewPromotionFullDetail>();
      try
      {
        // Same contract as ToEntityList, but for a paged query.
        return PmUtilities.GetPages<global::RT2_5.Models.viewPromotionFullDetail>(manager, query, strategy, Int32.MaxValue);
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
