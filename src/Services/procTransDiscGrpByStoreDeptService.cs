/*
 * Runs the dbo.procTransDiscGrpByStoreDept stored procedure with company, transaction type, status
 * and date range taken from a search DTO, and returns the rows as procTransDiscGrpByStoreDept
 * entities. SearchBy first checks that the persistence manager is connected, then builds the query
 * and hands it to PmUtilities.GetEntities with the caller's query strategy.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
	public class procTransDiscGrpByStoreDeptService : IDisposable
	{
		#region IDisposable implementation

		public void Dispose()
		{

		}

		#endregion

		public
			EntityList<procTransDiscGrpByStoreDept> SearchBy(PersistenceManager manager, 
																IDataTransmissionObject searchParams, 
																ILoggingService logger,
																QueryStrategy strategy,
																string loggingLevel)
		{
			// Starting with an empty list means every early exit and failure returns an empty
			// list, never null.
			EntityList<procTransDiscGrpByStoreDept> list = new EntityList<procTransDiscGrpByStoreDept>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}
			try
			{
				// Any other DTO type skips the query and returns the empty list without logging
				// anything.
				if (searchParams is procTransDiscGrpByStoreDeptSearchDTO)
				{
					procTransDiscGrpByStoreDeptSearchDTO dto = searchParams as procTransDiscGrpByStoreDeptSearchDTO;
					StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procTransDiscGrpByStoreDept",
										typeof(procTransDiscGrpByStoreDept));

					// Parameter names and DB types must match the stored procedure's declared
					// parameters.
					query.Parameters.Add(new RdbParameter("@pCompanyCode", System.Data.DbType.Int64) { Value = dto.CompanyCode });
					query.Parameters.Add(new RdbParameter("@pTransactionType", System.Data.DbType.String) { Value = dto.TransactionType });
					query.Parameters.Add(new RdbParameter("@pTransactionStatus", System.Data.DbType.String) { Value = dto.TransactionStatus });
					query.Parameters.Add(new RdbParameter("@pStartDate", System.Data.DbType.DateTime) { Value = dto.StartDate });
					query.Parameters.Add(new RdbParameter("@pEndDate", System.Data.DbType.DateTime) { Value = dto.EndDate });

					list = PmUtilities.GetEntities<procTransDiscGrpByStoreDept>(manager, query, strategy);
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so callers see an empty list and
				// cannot tell a failure from a search with no rows.
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}
	}
}
