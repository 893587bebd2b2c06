/*
 * Loads PromotionPackageDetail entities through a caller-supplied IdeaBlade PersistenceManager,
 * either by id, by a search DTO, by a query the caller builds, or page by page. Each method first
 * asks PmUtilities.IsConnected whether the manager can be used. If it cannot, the method logs an
 * info message and returns null (GetById) or an empty list. Exceptions thrown inside the try
 * blocks are logged and turned into the same null or empty result, so a caller cannot tell a
 * failure from an empty match. The service keeps no state, so its methods can be called in any
 * order.
 */
#region Using Directives

using System;

using IdeaBlade.Persistence;
using IblRdb = IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using dataTransObjects = EntityServices.DTO;

using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

#endregion

namespace EntityServices.Services
{
	public class PromotionPackageDetailService : IPersistenceService<PromotionPackageDetail>, IDisposable
	{
		/// <summary>
		/// There is nothing to release because the service stores no fields; the manager and the
		/// logger are passed in on each call.
		/// </summary>
		public void Dispose()
		{
			//Not required
		}

		#region Service Methods

		/// <summary>
		/// Builds a query with one equality clause on the id column and asks the manager for a
		/// single entity; null comes back both when the manager is disconnected and when the query
		/// throws.
		/// </summary>
		public PromotionPackageDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}

			try
			{
				IblRdb.RdbQuery qry = new IblRdb.RdbQuery(typeof(PromotionPackageDetail));
				qry.AddClause(PromotionPackageDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
				return manager.GetEntity<PromotionPackageDetail>(qry, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		public EntityList<PromotionPackageDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<PromotionPackageDetail> retValue = new EntityList<PromotionPackageDetail>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retValue;
			}

			try
			{
				// Only a BaseSearchDTO is honoured; any other DTO type, or null, skips the query
				// and returns the empty list.
				if (searchParams is BaseSearchDTO)
				{
					try
					{
						BaseSearchDTO sp = searchParams as BaseSearchDTO;
						IblRdb.RdbQuery qry = new IblRdb.RdbQuery(typeof(PromotionPackageDetail));
						// An Id of zero or less adds no clause, so the query selects every
						// PromotionPackageDetail; for example, Id 0 is unfiltered, while Id 42
						// limits the result to the row whose id is 42.
						if (sp.Id > 0)
						{
							qry.AddClause(PromotionPackageDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, sp.Id);
						}
						return PmUtilities.GetEntities<PromotionPackageDetail>(manager, qry, strategy, 1);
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

			return retValue;
		}

		/// <summary>
		/// Runs the caller's query unchanged, so all filtering is up to the caller; a disconnected
		/// manager or an exception yields the empty list created above.
		/// </summary>
		public EntityList<PromotionPackageDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, IblRdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<PromotionPackageDetail> retValue = new EntityList<PromotionPackageDetail>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retValue;
			}

			try
			{
				return PmUtilities.GetEntities<PromotionPackageDetail>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return retValue;
		}

		#endregion


		/// <summary>
		/// Unlike the other methods, each failure path builds a new empty list rather than
		/// returning a shared one, and GetPages is called without the extra argument the credential
		/// service passes.
		/// </summary>
		public EntityList<PromotionPackageDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return new EntityList<PromotionPackageDetail>();
			}
			try
			{
				return PmUtilities.GetPages<PromotionPackageDetail>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return new EntityList<PromotionPackageDetail>();
		}
	}
}
