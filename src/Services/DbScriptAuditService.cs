/*
 * Reads DbScriptAudit rows through a PersistenceManager by building RdbQuery objects and passing
 * them to PmUtilities. SearchBy, ToEntityList and ToEntityListPaged check the connection first and
 * return an empty list when it is down. Exceptions are logged with empty context strings at the
 * caller's loggingLevel and are not rethrown.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services {
	public class DbScriptAuditService : IPersistenceService<RT2_5.Models.DbScriptAudit> {
		/// <summary>
		/// Empty because the class holds no fields to release.
		/// </summary>
		public void Dispose() {
		}

		/// <summary>
		/// Only a DbScriptAuditSearchDTO is used, and ScriptId is its only filter. A ScriptId of
		/// zero or less leaves the query without clauses, so it is run unfiltered.
		/// </summary>
		public EntityList<RT2_5.Models.DbScriptAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
			var identityList = new EntityList<RT2_5.Models.DbScriptAudit>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return identityList;
			}
			try {
				if (searchParams is DbScriptAuditSearchDTO) {
					try {
						var numberSpecifiedParams = 0;
						var sp = searchParams as DbScriptAuditSearchDTO;
						var query = new RdbQuery(typeof (RT2_5.Models.DbScriptAudit));
						if (sp != null && sp.ScriptId > 0) {
							query.AddClause(RT2_5.Models.DbScriptAuditDataRow.ScriptIdEntityColumn, EntityQueryOp.EQ, sp.ScriptId);
							numberSpecifiedParams++;
						}
						if (numberSpecifiedParams > 2) {
							query.AddOperator(EntityBooleanOp.And);
						}
						return PmUtilities.GetEntities<RT2_5.Models.DbScriptAudit>(manager, query, strategy);
					} catch (Exception e) {
						logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
					}
				}
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return identityList;
		}

		/// <summary>
		/// Runs a query built by the caller unchanged. An empty list is returned when the manager
		/// is disconnected or the query throws.
		/// </summary>
		public EntityList<RT2_5.Models.DbScriptAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel) {
			var entityList = new EntityList<RT2_5.Models.DbScriptAudit>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return entityList;
			}
			try {
				return PmUtilities.GetEntities<RT2_5.Models.DbScriptAudit>(manager, query, strategy);
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return entityList;
		}

		/// <summary>
		/// Paged form of ToEntityList, using PmUtilities.GetPages.
		/// </summary>
		public EntityList<RT2_5.Models.DbScriptAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel) {
			var entityList = new EntityList<RT2_5.Models.DbScriptAudit>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return entityList;
			}
			try {
				return PmUtilities.GetPages<RT2_5.Models.DbScriptAudit>(manager, query, strategy);
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return entityList;
		}

		/// <summary>
		/// Unlike the other methods, a failed connection check here returns null without writing
		/// the "not connected" message. Only an exception from the connection check or the query is
		/// logged.
		/// </summary>
		public RT2_5.Models.DbScriptAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
			try {
				if (PmUtilities.IsConnected(manager, logger, loggingLevel)) {
					var query = new RdbQuery(typeof(RT2_5.Models.DbScriptAudit));
					query.AddClause(RT2_5.Models.DbScriptAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
					return PmUtilities.GetEntity<RT2_5.Models.DbScriptAudit>(manager, query, strategy, 1);
				}
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return null;
		}
	}
}
