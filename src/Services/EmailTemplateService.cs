/*
 * Loads email template entities through an IdeaBlade persistence manager, either by id, by a
 * search object, or from a query the caller built, plain or paged. Each public method first checks
 * the manager's connection through PmUtilities; when it is down, it logs that at info level and
 * returns null or an empty list without querying. Exceptions raised while querying are logged and
 * swallowed, so callers get null or an empty list rather than an error. The service keeps no state
 * between calls.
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
	public class EmailTemplateService : IPersistenceService<EmailTemplate>, IDisposable
	{
		#region IDisposable
		/// <summary>
		/// Empty because the service holds nothing to release; it exists so callers can wrap the
		/// service in a using block.
		/// </summary>
		public void Dispose() { }
		#endregion

		#region IPersistenceService
		/// <summary>
		/// Builds a query with a single equality clause on the id column and returns the entity the
		/// manager finds; a failed connection check or an exception yields null instead.
		/// </summary>
		public EmailTemplate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}
			try
			{
				var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(EmailTemplate));
				query.AddClause(EmailTemplateDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);
				return manager.GetEntity<EmailTemplate>(query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		/// <summary>
		/// A filter is added only for a value that is set: a CompanyCode, TypeEnum or ExcludeId of
		/// zero or less adds no clause. For example, CompanyCode 5, TypeEnum 0, ExcludeInactive
		/// true and ExcludeId 12 selects templates of company 5 that are not inactive and whose id
		/// is not 12.
		/// </summary>
		public EntityList<EmailTemplate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<EmailTemplate>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}

			try
			{
				// A search object of any other type, null included, skips the query, and the empty
				// list is returned.
				if (searchParams is EmailTemplateSearchDTO)
				{
					try
					{
						var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(EmailTemplate));
						var searchDto = searchParams as EmailTemplateSearchDTO;

						if (searchDto.CompanyCode > 0)
						{
							query.AddClause(EmailTemplateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDto.CompanyCode);
						}
						if (searchDto.TypeEnum > 0)
						{
							query.AddClause(EmailTemplateDataRow.TypeEnumEntityColumn, EntityQueryOp.EQ, searchDto.TypeEnum);
						}
						if (searchDto.ExcludeInactive)
						{
							query.AddClause(EmailTemplateDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
						}
						if (searchDto.ExcludeId > 0)
						{
							query.AddClause(EmailTemplateDataRow.IdEntityColumn, EntityQueryOp.NE, searchDto.ExcludeId);
						}

						return PmUtilities.GetEntities<EmailTemplate>(manager, query, strategy, 1);
					}
					catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
				}
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			
			return retVal;
		}
		public EntityList<EmailTemplate> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<EmailTemplate>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}
			try
			{
				retVal = PmUtilities.GetEntities<EmailTemplate>(manager, query, strategy, 1);
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return retVal;
		}

		/// <summary>
		/// Works like ToEntityList, but hands the caller's paged query to PmUtilities.GetPages.
		/// </summary>
		public EntityList<EmailTemplate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var retVal = new EntityList<EmailTemplate>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retVal;
			}
			try
			{
				retVal = PmUtilities.GetPages<EmailTemplate>(manager, query, strategy, int.MaxValue);
			}
			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return retVal;
		}
		#endregion
	}
}
