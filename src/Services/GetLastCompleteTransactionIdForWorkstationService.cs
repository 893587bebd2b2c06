/*
 * Runs the dbo.GetLastCompleteTransactionIdForWorkstation stored procedure for one workstation and
 * returns its rows as entities. The result is an empty list when the manager is not connected,
 * when the search object is not a GetLastCompleteTransactionForWorkstationDTO, or when the call
 * throws. A thrown exception is logged through the ExCoreInfo overload.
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
	public class GetLastCompleteTransactionIdForWorkstationService : IDisposable
	{
		#region IDisposable
		public void Dispose() { }
		#endregion

		#region SearchBy
		public EntityList<GetLastCompleteTransactionIdForWorkstation> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
		{
			var retVal = new EntityList<GetLastCompleteTransactionIdForWorkstation>();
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
					var query = new StoredProcRdbQuery("dbo", "GetLastCompleteTransactionIdForWorkstation", typeof(GetLastCompleteTransactionIdForWorkstation));
					// The workstation id from the search object is sent as a 64-bit integer in
					// @pWorkstationId.
					query.Parameters.Add(new RdbParameter("@pWorkstationId", DbType.Int64) { Value = searchDto.WorkstationId });
					retVal = manager.GetEntities<GetLastCompleteTransactionIdForWorkstation>(query);
				}
			}
			catch (Exception ex) { logger.LogException(ex, exCoreInfo); }


			return retVal;
		}
		#endregion
	}
}
