/*
 * Runs the parameterless procOnOrderQtyFix stored procedure and returns whatever rows it yields as
 * an entity list. It returns an empty list when the manager is disconnected or the call throws.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procOnOrderQtyFixService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procOnOrderQtyFix> RunFix(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procOnOrderQtyFix>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				 // No parameters are added, so each call simply runs the procedure again as it
				 // stands.
				 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procOnOrderQtyFix", typeof(procOnOrderQtyFix));
				
				entities = PmUtilities.GetEntities<procOnOrderQtyFix>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed run looks the same as one that returned no
                // rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
