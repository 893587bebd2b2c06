/*
 * Runs the parameterless procOnOrderQtyFix_UOM stored procedure and returns its rows as an entity
 * list. Its guards and flow match the non-UOM fix service; only the procedure and row type differ.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procOnOrderQtyFix_UOMService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procOnOrderQtyFix_UOM> RunFix(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procOnOrderQtyFix_UOM>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procOnOrderQtyFix_UOM", typeof(procOnOrderQtyFix_UOM));
				
				// The caller's strategy is passed through PmUtilities.GetEntities, and no
				// parameters are sent.
				entities = PmUtilities.GetEntities<procOnOrderQtyFix_UOM>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // A failure is logged, and the empty list is returned in place of rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
