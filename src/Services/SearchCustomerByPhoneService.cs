using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Data;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service for executing SearchCustomersByPhone stored procedure.
    /// </summary>
    public class SearchCustomerByPhoneService : IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.SearchCustomersByPhoneSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<SearchCustomersByPhone> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every exit path returns a list and never null.
            EntityList<SearchCustomersByPhone> results = new EntityList<SearchCustomersByPhone>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type skips the query and returns the empty list.
                if (searchParams is EntityServices.DTO.SearchCustomersByPhoneSearchDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.SearchCustomersByPhoneSearchDTO input = searchParams as EntityServices.DTO.SearchCustomersByPhoneSearchDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "SearchCustomersByPhone", typeof(RT2_5.Models.SearchCustomersByPhone));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@pPhone", DbType.String) { Value = input.Phone ?? String.Empty };
                    // A null phone was replaced by an empty string above, so the procedure always
                    // receives a string. What an empty value matches is decided by the procedure.
                    query.Parameters.Add(param1);

                    // execute query
                    results = PmUtilities.GetEntities<RT2_5.Models.SearchCustomersByPhone>(manager, query, strategy, 1);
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
