/*
 * Reads rows of the defective quantities view through a PersistenceManager, keyed and filtered by
 * product id. GetById matches its Id argument against the ProductId column. SearchBy adds the same
 * product match only when the DTO carries a positive ProductId. Each read method checks the
 * connection through PmUtilities first and logs rather than throws. On a disconnect or error,
 * GetById returns null and the list reads return an empty EntityList.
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
	/// The class holds no state; everything a query needs is passed into each call.
	/// </summary>
	public class viewGetDefectiveQtysService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewGetDefectiveQtys>, IDisposable
	{
		public void Dispose()
		{
		}

		public RT2_5.Models.viewGetDefectiveQtys? GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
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
				RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewGetDefectiveQtys));
				// ProductId is the lookup column here, so the Id passed in must be a product id
				// rather than a row id.
				query.AddClause(RT2_5.Models.viewGetDefectiveQtysDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

				//Return results
				return manager.GetEntity<RT2_5.Models.viewGetDefectiveQtys>(query, strategy);
			}
			catch (Exception ex)
			{
				// Errors are logged and reported as null, the same value returned when the manager
				// is not connected.
				logger.LogException(ex);
				return null;
			}
		}

		public EntityList<RT2_5.Models.viewGetDefectiveQtys>? SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
		{
			// The list is created before any check, so a disconnect, a wrong DTO type or an
			// exception all yield an empty, non-null list.
			EntityList<RT2_5.Models.viewGetDefectiveQtys> returnList = new EntityList<RT2_5.Models.viewGetDefectiveQtys>();

			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Search by Primary Key
				if (searchParams is viewGetDefectiveQtysSearchDTO)
				{
					// Any DTO other than viewGetDefectiveQtysSearchDTO skips this block and
					// returns the empty list without logging.
					try
					{
						// Create query
						RdbQuery query = new RdbQuery(typeof(RT2_5.Models.viewGetDefectiveQtys));

						#region Where Clauses
						viewGetDefectiveQtysSearchDTO parms = searchParams as viewGetDefectiveQtysSearchDTO;
						// No base clause is added before this one. A ProductId of 0 or below
						// therefore leaves the query with no clauses at all, and every row of the
						// view is requested.
						if (parms.ProductId > 0)
						{
							query.AddClause(RT2_5.Models.viewGetDefectiveQtysDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, parms.ProductId);
						}
						#endregion

						//Return results
						return PmUtilities.GetEntities<RT2_5.Models.viewGetDefectiveQtys>(manager, query, strategy, 1);
					}
					catch (Exception ex)
					{
						// The exception is logged, and control continues to the empty list
						// returned at the end.
						logger.LogException(ex);
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			return returnList;
		}

		/// <summary>
		/// Executes the caller's prebuilt RdbQuery as-is through PmUtilities.GetEntities, guarded
		/// by the same connection check.
		/// </summary>
		public EntityList<RT2_5.Models.viewGetDefectiveQtys>? ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.viewGetDefectiveQtys> returnList = new EntityList<RT2_5.Models.viewGetDefectiveQtys>();
			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Return Entity List
				return PmUtilities.GetEntities<RT2_5.Models.viewGetDefectiveQtys>(manager, query, strategy, 1);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			return returnList;
		}

		/// <summary>
		/// This is the paged version of ToEntityList: it runs a PagedRdbQuery through
		/// PmUtilities.GetPages and returns an empty list on disconnect or error.
		/// </summary>
		public EntityList<RT2_5.Models.viewGetDefectiveQtys>? ToEntityListPaged(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
		{
			EntityList<RT2_5.Models.viewGetDefectiveQtys> returnList = new EntityList<RT2_5.Models.viewGetDefectiveQtys>();
			// Check if Persistence Manager is connected
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return returnList;
			}

			try
			{
				// Return Entity List
				return PmUtilities.GetPages<RT2_5.Models.viewGetDefectiveQtys>(manager, query, strategy);
			}
			catch (Exception ex)
			{
				logger.LogException(ex);
			}

			return returnList;
		}
	}
}
