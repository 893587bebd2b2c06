/*
 * Runs the dbo.procUOMItemNonUOMQty stored procedure, which takes no caller input, and returns its
 * rows as procUOMItemNonUOMQty entities. It follows the same pattern of connection check, query
 * build, fetch and logged exceptions.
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

namespace EntityServices.Services
{
	public class procUOMItemNonUOMQtyService : IDisposable
	{
		#region IDisposable implementation

		public void Dispose()
		{

		}

		#endregion

		public
			EntityList<procUOMItemNonUOMQty> SearchBy(PersistenceManager manager, 
																 ILoggingService logger,
																QueryStrategy strategy,
																string loggingLevel)
		{
			EntityList<procUOMItemNonUOMQty> list = new EntityList<procUOMItemNonUOMQty>();

			if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
			{
				logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
				return list;
			}
			try
			{
				StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procUOMItemNonUOMQty",
									typeof(procUOMItemNonUOMQty));

				// The name parameter is always sent as an empty string.
				query.Parameters.Add(new RdbParameter("@pName", System.Data.DbType.String) { Value = string.Empty });

				// The output parameter is declared but never read back after the query runs.
				query.Parameters.Add(new RdbParameter("@pOutput", System.Data.DbType.Int64) { Direction = System.Data.ParameterDirection.Output });

				list = PmUtilities.GetEntities<procUOMItemNonUOMQty>(manager, query, strategy);
				
			}
			catch (Exception ex)
			{
				// As with a lost connection, a failed fetch is logged and an empty list is
				// returned.
				logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
			}

			return list;
		}
	}
}
