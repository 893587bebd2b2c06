/*
 * Reads CustomerAddress rows through a PersistenceManager by building RdbQuery objects and handing
 * them to the manager or to PmUtilities. Most public methods first check the connection with
 * PmUtilities.IsConnected and return null or an empty list when it fails. Exceptions are logged
 * and swallowed, so callers get an empty or partial result rather than an exception.
 * GetByCustomerCodeList splits its input into batches and passes each batch to the private
 * retrieve helper, which runs one query per batch and merges the results into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services {
	public class CustomerAddressService : IPersistenceService<RT2_5.Models.CustomerAddress>, IDisposable {
		public void Dispose() {
		}

		/// <summary>
		/// Returns the address whose Id column equals Id. It returns null if the manager is not
		/// connected or the query throws, and the exception is logged with empty context strings at
		/// loggingLevel.
		/// </summary>
		public RT2_5.Models.CustomerAddress GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}
			try {
				try {
					var query = new RdbQuery(typeof (RT2_5.Models.CustomerAddress));
					query.AddClause(RT2_5.Models.CustomerAddressDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
					return manager.GetEntity<RT2_5.Models.CustomerAddress>(query, strategy);
				} catch (Exception e) {
					logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
				}
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return null;
		}

		/// <summary>
		/// Queries in batches of at most 50 ids, with one IN clause per batch. The caller's list is
		/// left unchanged. Example: 120 ids run as 50, 50 and 20.
		/// </summary>
		public EntityList<RT2_5.Models.CustomerAddress> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo) {
			var identityList = new EntityList<RT2_5.Models.CustomerAddress>();
			try {
				const int USER_ADDRESS_RETRIEVE_LIMIT = 50;
				// The loop runs while more than 50 ids remain, so the last batch always holds
				// between 0 and 50 ids and is sent after the loop. With exactly 100 ids, the loop
				// runs once, 50 ids remain, and the final call sends those 50.
				idList = idList.ToList();
				while (idList.Count > USER_ADDRESS_RETRIEVE_LIMIT) {
					var queryBatch = idList.Take(USER_ADDRESS_RETRIEVE_LIMIT).ToList();
					// Removing the batch just taken shrinks the list on each pass, and that is
					// what ends the loop.
					idList.RemoveRange(0, USER_ADDRESS_RETRIEVE_LIMIT);
					identityList.AddRange(GetByCustomerCodeList_retrieve(manager, queryBatch, logger, strategy, exCoreInfo));
				}
				// With an empty input the loop is skipped and this still runs one query with an
				// empty IN list.
				identityList.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
			} catch (Exception e) {
				// Batches added before the failure stay in identityList, so the caller can get a
				// partial list.
				logger.LogException(e, exCoreInfo, false);
			}
			return identityList;
		}

		/// <summary>
		/// Matches the given values against the CustomerCode column with one IN clause. On failure
		/// it logs and returns an empty list, so one bad batch adds nothing while the other batches
		/// still contribute.
		/// </summary>
		private EntityList<RT2_5.Models.CustomerAddress> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo) {
			var identityList = new EntityList<RT2_5.Models.CustomerAddress>();
			try {
				var q2 = new RdbQuery(typeof (RT2_5.Models.CustomerAddress));
				q2.AddClause(RT2_5.Models.CustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.In, idList);
				identityList = PmUtilities.GetEntities<RT2_5.Models.CustomerAddress>(manager, q2, strategy);
			} catch (Exception e) {
				logger.LogException(e, exCoreInfo, false);
			}
			return identityList;
		}

		/// <summary>
		/// Only a CustomerAddressSearchDTO is used. Any other parameter type returns an empty list
		/// without logging.
		/// </summary>
		public EntityList<RT2_5.Models.CustomerAddress> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel) {
			var identityList = new EntityList<RT2_5.Models.CustomerAddress>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return identityList;
			}
			try {
				if (searchParams is CustomerAddressSearchDTO) {
					try {
						var query = new RdbQuery(typeof (RT2_5.Models.CustomerAddress));
						var sp = searchParams as CustomerAddressSearchDTO;
						// A filter is added only for a positive value. With CustomerCode 7 and Id
						// 0, the query has just the customer-code clause.
						if (sp != null && sp.CustomerCode > 0) {
							query.AddClause(RT2_5.Models.CustomerAddressDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, sp.CustomerCode);
						}

						if (sp != null && sp.Id > 0) {
							query.AddClause(RT2_5.Models.CustomerAddressDataRow.IdEntityColumn, EntityQueryOp.EQ, sp.Id);
						}

						// If neither value is positive, the query has no clauses and is run
						// unfiltered.
						return PmUtilities.GetEntities<RT2_5.Models.CustomerAddress>(manager, query, strategy);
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
		/// Runs a query built by the caller exactly as given. The empty list is returned when the
		/// manager is disconnected or the query fails.
		/// </summary>
		public EntityList<RT2_5.Models.CustomerAddress> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel) {
			var entityList = new EntityList<RT2_5.Models.CustomerAddress>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return entityList;
			}
			try {
				return PmUtilities.GetEntities<RT2_5.Models.CustomerAddress>(manager, query, strategy);
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return entityList;
		}

		/// <summary>
		/// Same pattern as ToEntityList, but the paged query goes through PmUtilities.GetPages.
		/// </summary>
		public EntityList<RT2_5.Models.CustomerAddress> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel) {
			var entityList = new EntityList<RT2_5.Models.CustomerAddress>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) {
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return entityList;
			}
			try {
				return PmUtilities.GetPages<RT2_5.Models.CustomerAddress>(manager, query, strategy);
			} catch (Exception e) {
				logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
			}
			return entityList;
		}
	}
}
