/*
 * Loads full catalog search configuration entities through an IdeaBlade persistence manager,
 * either by id, by a search object, or from a query the caller built, plain or paged. Each public
 * method first checks the manager's connection through PmUtilities; when it is down, it logs that
 * at info level and returns null or an empty list without querying. Exceptions raised while
 * querying are logged and swallowed, so callers get null or an empty list rather than an error.
 */
using System;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
	public class FullCatalogSearchConfigService : IPersistenceService<FullCatalogSearchConfig>, IDisposable
	{
		#region IDisposable
		public void Dispose() { }
		#endregion

		#region IPersistenceService
		/// <summary>
		/// Builds a query with one equality clause on the id column and returns the entity the
		/// manager finds; a failed connection check or an exception yields null.
		/// </summary>
		public FullCatalogSearchConfig GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}
			try
			{
				var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(FullCatalogSearchConfig));
				query.AddClause(FullCatalogSearchConfigDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);
				return manager.GetEntity<FullCatalogSearchConfig>(query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		/// <summary>
		/// CompanyCode is the only filter, and it applies only above zero: with CompanyCode 7 the
		/// query asks for rows of company 7, while with 0 or less it carries no clause at all.
		/// </summary>
		public EntityList<FullCatalogSearchConfig> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<FullCatalogSearchConfig>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}

			try
			{
				// A search object of any other type, null included, skips the query, and the empty
				// list is returned.
				if (searchParams is FullCatalogSearchConfigSearchDTO)
				{
					try
					{
						var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(FullCatalogSearchConfig));
						var searchDto = searchParams as FullCatalogSearchConfigSearchDTO;

						if (searchDto.CompanyCode > 0)
						{
							query.AddClause(FullCatalogSearchConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDto.CompanyCode);
						}

						return PmUtilities.GetEntities<FullCatalogSearchConfig>(manager, query, strategy, 1);
					}
					catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
				}
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			
			return retVal;
		}
		/// <summary>
		/// Runs the caller's query unchanged after the connection check; if the query throws, the
		/// still-empty list is returned.
		/// </summary>
		public EntityList<FullCatalogSearchConfig> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<FullCatalogSearchConfig>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}
			try
			{
				retVal = PmUtilities.GetEntities<FullCatalogSearchConfig>(manager, query, strategy, 1);
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return retVal;
		}

		/// <summary>
		/// Paged counterpart of ToEntityList, handing the caller's paged query to
		/// PmUtilities.GetPages.
		/// </summary>
		public EntityList<FullCatalogSearchConfig> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<FullCatalogSearchConfig>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}
			try
			{
				retVal = PmUtilities.GetPages<FullCatalogSearchConfig>(manager, query, strategy, int.MaxValue);
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return retVal;
		}
		#endregion
	}
}
