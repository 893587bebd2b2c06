/*
 * Reads rows of the dashboard daily stats view through a PersistenceManager. It can fetch one row
 * by its Id column, a list filtered by a search DTO, or the results of a query the caller has
 * built. Each of the four read methods first calls PmUtilities.IsConnected. If that fails, it logs
 * and returns null for the single read or an empty EntityList for the list reads. Exceptions are
 * logged through the passed logger rather than thrown, so callers get null or an empty list
 * instead of an error.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence.Linq;
using System.Linq.Expressions;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using IdeaBlade.Core;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb.Extensions;
using System.IdentityModel.Metadata;
using System.Windows.Forms;

namespace EntityServices.Services
{
	/// <summary>
	/// The class keeps no fields. The manager, logger, query strategy and logging level arrive on
	/// each call, so one instance can serve any manager.
	/// </summary>
	public class viewDashboardDailyStatsService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewDashboardDailyStats>, IDisposable
	{
		/// <summary>
		/// The body is empty, so wrapping this service in a using block releases nothing.
		/// </summary>
		public void Dispose()
		{
		}

		public RT2_5.Models.viewDashboardDailyStats? GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
		{
			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}

			//Search by Primary Key
			try
			{
				// Create query
				RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewDashboardDailyStats));
				// The Id argument is matched for equality against the view's Id column, and
				// GetEntity runs the query under the caller's QueryStrategy.
				query.AddClause(RT2_5.Models.viewDashboardDailyStatsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

				//Return results
				return manager.GetEntity<RT2_5.Models.viewDashboardDailyStats>(query, strategy);
			}
			catch (Exception ex)
			{
				// A failure while building or running the query is logged and returns null, the
				// same value a disconnected manager gives, so a null result does not tell the
				// caller which of the two happened.
				logger.LogException(ex);
				return null;
			}
		}

		public EntityList<RT2_5.Models.viewDashboardDailyStats>? SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
		{
			// The list is created up front so that every early exit returns an empty, non-null
			// list rather than null.
			EntityList<RT2_5.Models.viewDashboardDailyStats> returnList = new EntityList<RT2_5.Models.viewDashboardDailyStats>();

			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Search params of any other DTO type skip the query entirely and fall through to
				// the empty list, with nothing logged.
				if (searchParams is viewDashboardDailyStatsSearchDTO)
				{
					try
					{
						// Create query
						RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewDashboardDailyStats));
						// This Id > 0 clause is always added. Rows with Id 0 or below never come
						// back, even when no filter is set.
						query.AddClause(RT2_5.Models.viewDashboardDailyStatsDataRow.IdEntityColumn, EntityQueryOp.GT, 0);

						#region Where Clauses
						viewDashboardDailyStatsSearchDTO parms = searchParams as viewDashboardDailyStatsSearchDTO;
						// The filters are optional and combine with AND. An InvGroupId of 0 or
						// below adds no group clause, so all groups are searched.
						if (parms.InvGroupId > 0)
						{
							query.AddClause(RT2_5.Models.viewDashboardDailyStatsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, parms.InvGroupId);
						}


						// A null EndDate_begin leaves the lower bound open. With both dates set,
						// the two clauses keep rows where EndDate_begin <= EndDate <= the DTO's
						// EndDate, with both ends inclusive.
						if (parms.EndDate_begin != null)
						{
							query.AddClause(RT2_5.Models.viewDashboardDailyStatsDataRow.EndDateEntityColumn, EntityQueryOp.GE, parms.EndDate_begin);
						}

						if (parms.EndDate != null)
						{
							query.AddClause(RT2_5.Models.viewDashboardDailyStatsDataRow.EndDateEntityColumn, EntityQueryOp.LE, parms.EndDate);
						}
						#endregion

						//Return results
						return PmUtilities.GetEntities<RT2_5.Models.viewDashboardDailyStats>(manager, query, strategy, 1);
					}
					catch (Exception ex)
					{
						// The exception is logged here and control falls through to the empty list
						// at the end of the method.
						logger.LogException(ex);
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			// This is reached after a caught exception or when the DTO was not a
			// viewDashboardDailyStatsSearchDTO.
			return returnList;
		}

		/// <summary>
		/// Runs a query the caller has already built, adding no clauses of its own, through the
		/// same PmUtilities.GetEntities call that SearchBy uses.
		/// </summary>
		public EntityList<RT2_5.Models.viewDashboardDailyStats>? ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.viewDashboardDailyStats> returnList = new EntityList<RT2_5.Models.viewDashboardDailyStats>();
			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Return Entity List
				return PmUtilities.GetEntities<RT2_5.Models.viewDashboardDailyStats>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			return returnList;
		}

		/// <summary>
		/// This is the paged counterpart of ToEntityList: it hands a PagedRdbQuery to
		/// PmUtilities.GetPages, with the same connection check and the same exception handling.
		/// </summary>
		public EntityList<RT2_5.Models.viewDashboardDailyStats>? ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.viewDashboardDailyStats> returnList = new EntityList<RT2_5.Models.viewDashboardDailyStats>();
			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Return Entity List
				return PmUtilities.GetPages<RT2_5.Models.viewDashboardDailyStats>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			return returnList;
		}
	}
}
