/*
 * Reads viewServicedItem rows through an IdeaBlade PersistenceManager by id, by a search DTO, or
 * by a plain or paged query the caller builds. Every method first checks the connection through
 * PmUtilities.IsConnected and logs an info line when that check fails. Exceptions are logged at
 * the given level and turned into null or an empty EntityList, so no method throws to its caller.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Transactions;
using IdeaBlade.Util;
using DevExpress.Utils.Text.Internal;

namespace EntityServices.Services
{
	public class viewServicedItemService : IPersistenceService<viewServicedItem>
	{
		public void Dispose() { }
		public viewServicedItem GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			// When disconnected, and when the query throws, the method returns null, so null on
			// its own does not show the cause.
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

			try
			{
				var query = new RdbQuery(typeof(viewServicedItem));
				// Here the key is matched against the view's Id column.
				query.AddClause(viewServicedItemDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
				return manager.GetEntity<viewServicedItem>(query, strategy);
			}

			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		public EntityList<viewServicedItem> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewServicedItem>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return result; }

			try
			{
				// Any other parameter type, including null, skips the query and returns the empty
				// list, with nothing logged.
				if (searchParams is ServicedItemSearchDTO)
				{
					try
					{
						var query = new RdbQuery(typeof(viewServicedItem));
						var dto = searchParams as ServicedItemSearchDTO;
						// Each filter is added only when it is set: the codes must be above zero
						// and IdNumber must hold non-whitespace text. For example, CompanyCode 5,
						// IdNumber "  " and CustomerCode 0 give one clause, company code equals 5.
						// A DTO with nothing set gives no clause and matches every row.
						if (dto.CompanyCode > 0) query.AddClause(viewServicedItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
						if(!string.IsNullOrWhiteSpace(dto.IdNumber)) query.AddClause(viewServicedItemDataRow.IdNumberEntityColumn, EntityQueryOp.EQ, dto.IdNumber);
						if (dto.CustomerCode > 0) query.AddClause(viewServicedItemDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, dto.CustomerCode);


						return PmUtilities.GetEntities<viewServicedItem>(manager, query, strategy);

					}

					catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
				}
			}

			catch (Exception ex2) { logger.LogException(ex2, string.Empty, string.Empty, string.Empty, loggingLevel); }

			return result;
		}

		public EntityList<viewServicedItem> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewServicedItem>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return result; }

			// Runs the caller's query unchanged. A failure is logged and returns the empty list.
			try { return PmUtilities.GetEntities<viewServicedItem>(manager, query, strategy); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}

		public EntityList<viewServicedItem> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			var result = new EntityList<viewServicedItem>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return result; }

			// Paged queries go through PmUtilities.GetPages. An exception returns the empty list
			// declared above.
			try { return PmUtilities.GetPages<viewServicedItem>(manager, query, strategy, int.MaxValue); }

			catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
			return result;


		}

	}
	}
