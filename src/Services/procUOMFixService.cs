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
    /// <summary>
    /// Service for executing procUOMFix stored procedure.
    /// </summary>
    public class procUOMFixService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Runs the procUOMFixAll stored procedure.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procUOMFixAll> RunFix_All(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so a disconnected manager or a failure returns a list and never null.
            EntityList<procUOMFixAll> results = new EntityList<procUOMFixAll>();

            // verify PM is ok
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            // This procedure takes no parameters and no DTO, so it runs whenever the manager is
            // connected.
            try
            {
                
                // create query;
                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procUOMFixAll", typeof(RT2_5.Models.procUOMFixAll));

                // execute query
                results = PmUtilities.GetEntities<RT2_5.Models.procUOMFixAll>(manager, query, strategy, 1);

                // Rows come through PmUtilities.GetEntities with the caller's strategy, unlike the
                // services that call manager.GetEntities(query) directly.
                return results;
            }
            catch (Exception ex)
            {
                // An empty list means either that the procedure returned no rows or that it
                // failed. Only the log tells them apart.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }


        /// <summary>
        /// Runs the procUOMFixSingle stored procedure for the given product.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="logger">The logger to use to log errors</param>
        /// <param name="loggingLevel">The logging level to use</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procUOMFixSingle> RunFix_Single(PersistenceManager manager, long productId, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procUOMFixSingle> results = new EntityList<procUOMFixSingle>();

            // verify PM is ok
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // create query;
                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procUOMFixSingle", typeof(RT2_5.Models.procUOMFixSingle));

                // add parameters
                RdbParameter param1 = new RdbParameter("@id", DbType.Int64) { Value = productId };
                // productId is sent as given; zero and negative values are not rejected here.
                query.Parameters.Add(param1);                


                // execute query
                results = PmUtilities.GetEntities<RT2_5.Models.procUOMFixSingle>(manager, query, strategy, 1);

                return results;
            }
            catch (Exception ex)
            {
                // As above, a failure and a run with no rows both yield an empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }
    }
}
