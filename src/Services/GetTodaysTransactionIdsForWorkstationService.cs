/*
 * Runs the dbo.GetTodaysTransactionIdsForWorkstation stored procedure for one workstation, taking
 * its input from a GetLastCompleteTransactionForWorkstationDTO. The result is an empty list when
 * the manager is not connected, when the search object has another type, or when the call throws;
 * the exception is then logged.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using System.Data;
using EntityServices.DTO;
using IdeaBlade.Rdb;

namespace EntityServices.Services
{
	public class GetTodaysTransactionIdsForWorkstationService : IDisposable
	{
		#region IDisposable
		public void Dispose() { }
		#endregion

		#region SearchBy
		public EntityList<GetTodaysTransactionIdsForWorkstation> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var retVal = new EntityList<GetTodaysTransactionIdsForWorkstation>();
			if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
				return retVal;
			}

			try
			{
				if (searchParams is GetLastCompleteTransactionForWorkstationDTO)
				{
					var searchDto = searchParams as GetLastCompleteTransactionForWorkstationDTO;
					var query = new StoredProcRdbQuery("dbo", "GetTodaysTransactionIdsForWorkstation", typeof(GetTodaysTransactionIdsForWorkstation));
					query.Parameters.Add(new RdbParameter("@pWorkstationId", DbType.Int64) { Value = searchDto.WorkstationId });
					// The start date is the current local time minus one day; a call at 10:00
					// passes 10:00 of the previous day.
					query.Parameters.Add(new RdbParameter("@pQueryStartDate", DbType.DateTime) { Value = DateTime.Now.AddDays(-1) });
					retVal = manager.GetEntities<GetTodaysTransactionIdsForWorkstation>(query);
				}
			}
			catch (Exception ex) { logger.LogException(ex, exCoreInfo); }


			return retVal;
		}
		#endregion
	}
}
