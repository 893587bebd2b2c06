/*
 * Loads QBCredential entities through a caller-supplied PersistenceManager, following the same
 * pattern of a connection check, a query, and exception logging as the other entity services. A
 * search filters on the company code carried by a QbCredentialSearchDTO rather than on an id. A
 * disconnected manager or a failed query gives null from GetById and an empty list from the list
 * methods. The class holds no state, so its calls are independent of each other.
 */
#region Using Directives

using System;

using IdeaBlade.Persistence;
using IblRdb = IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

#endregion

namespace EntityServices.Services
{
	public class QBCredentialService : IPersistenceService<QBCredential>
	{
		public void Dispose()
		{
			//Not required
		}

		/// <summary>
		/// Matches exactly one id column value; null is returned when the manager is disconnected
		/// or the lookup throws.
		/// </summary>
		public QBCredential GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return null;
			}

			try
			{
				IblRdb.RdbQuery qry = new IblRdb.RdbQuery(typeof(QBCredential));
				qry.AddClause(QBCredentialDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
				return manager.GetEntity<QBCredential>(qry, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
				return null;
			}
		}

		public EntityList<QBCredential> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<QBCredential> retValue = new EntityList<QBCredential>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retValue;
			}

			try
			{
				// Any other DTO type, including BaseSearchDTO, or a null argument falls through to
				// the empty list.
				if (searchParams is QbCredentialSearchDTO)
				{
					try
					{
						IblRdb.RdbQuery qry = new IblRdb.RdbQuery(typeof(QBCredential));
						QbCredentialSearchDTO sp = searchParams as QbCredentialSearchDTO;
						// A CompanyCode of zero or less adds no clause and returns every
						// credential; for example, CompanyCode 7 limits the result to rows whose
						// company code is 7.
						if (sp.CompanyCode > 0)
						{
							qry.AddClause(QBCredentialDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);
						}
						return PmUtilities.GetEntities<QBCredential>(manager, qry, strategy, 1);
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
		/// Passes the caller's query through untouched; the caller supplies all the clauses.
		/// </summary>
		public EntityList<QBCredential> ToEntityList(PersistenceManager manager, ILoggingService logger, IblRdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<QBCredential> retValue = new EntityList<QBCredential>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retValue;
			}

			try
			{
				return PmUtilities.GetEntities<QBCredential>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return retValue;
		}

		public EntityList<QBCredential> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IblRdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<QBCredential> retValue = new EntityList<QBCredential>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return retValue;
			}

			try
			{
				// int.MaxValue is passed as the fourth argument to GetPages, which the promotion
				// detail service does not supply.
				return PmUtilities.GetPages<QBCredential>(manager, query, strategy, int.MaxValue);
			}
			catch (Exception ex)
			{
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return retValue;
		}

	}
}
