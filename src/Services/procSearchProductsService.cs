using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for executing procSearchProducts stored procedure.
    /// </summary>
    public class procSearchProductsService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed filter string.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="filter">search string.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procSearchProducts> SearchBy(PersistenceManager manager, string filter, int maxResults, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every exit path returns a list and never null.
            EntityList<procSearchProducts> results = new EntityList<procSearchProducts>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            // There is no DTO type check, so the procedure runs whenever the manager is connected.
            try
            {
                // create query;
                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procSearchProducts", typeof(RT2_5.Models.procSearchProducts));

                // add parameters
                RdbParameter param1 = new RdbParameter("@pSearchValue", DbType.String) { Value = filter };
                // filter is sent unchanged. Unlike in the customer searches, null is not replaced
                // by an empty string.
                query.Parameters.Add(param1);

                // execute query
                results = EntityServices.Utilities.PmUtilities.GetEntities<RT2_5.Models.procSearchProducts>(manager, query, strategy, 1);

                // keep no more than the requested number of products
                if (maxResults > 0)
                {
                    while (results.Count > maxResults)
                    {
                        results.RemoveAt(results.Count - 1);
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. Callers get the same empty list as when
                // nothing matches.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }
    }
}
