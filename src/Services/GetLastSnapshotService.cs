/*
 * Reads GetLatestSnapshot entities through a query with no clauses, so no filter narrows what the
 * manager returns. When the manager is not connected, or the query throws, the caller gets an
 * empty list instead; the exception is logged with the ExCoreInfo details.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
	public class GetLastSnapshotService : IDisposable
	{
		#region IDisposable
		public void Dispose() { }
		#endregion

		#region SearchBy
		public EntityList<GetLatestSnapshot> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var retVal = new EntityList<GetLatestSnapshot>();
			if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
				return retVal;
			}

			try
			{
				// The query names only the entity type, so every row the manager can reach for
				// that type is requested.
				var query = new RdbQuery(typeof(GetLatestSnapshot));
				retVal = manager.GetEntities<GetLatestSnapshot>(query);
			}
			catch (Exception ex) { logger.LogException(ex, exCoreInfo); }

			return retVal;
		}
		#endregion
	}
}
