using EntityServices.Interfaces;
using EntityServices.Utilities;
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
    /// Service for executing SearchCustomers stored procedure.
    /// </summary>
    public class SearchCustomerService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.SearchCustomersDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<SearchCustomers> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every exit path returns a list and never null.
            EntityList<SearchCustomers> results = new EntityList<SearchCustomers>();

            // verify PM is ok
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type skips the query and returns the empty list.
                if (searchParams is EntityServices.DTO.SearchCustomersDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.SearchCustomersDTO input = searchParams as EntityServices.DTO.SearchCustomersDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "SearchCustomers", typeof(RT2_5.Models.SearchCustomers));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@SearchString", DbType.String) { Value = input.SearchString ?? String.Empty };
                    // A null search string was replaced by an empty string above, so the procedure
                    // always receives a string value.
                    query.Parameters.Add(param1);

                    // execute query
                    results = PmUtilities.GetEntities<RT2_5.Models.SearchCustomers>(manager, query, strategy, 1);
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
