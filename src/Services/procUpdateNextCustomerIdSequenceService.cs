/*
 * Runs the procUpdateNextCustomerIdSequence stored procedure and wraps its rows as entities.
 * SearchBy builds the procedure call from a procUpdateNextCustomerIdSeqSearchDTO, while
 * ToEntityList and ToEntityListPaged run a query the caller has already built. Every method first
 * checks the persistence manager through PmUtilities.IsConnected and, when it is not connected,
 * logs that and returns an empty list. No state is kept between calls, and Dispose does nothing,
 * so an instance can be reused or shared freely.
 */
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
    /// Service for executing procUpdateNextCustomerIdSequence stored procedure.
    /// </summary>
    public partial class procUpdateNextCustomerIdSequenceService : IPersistenceService<procUpdateNextCustomerIdSequence>, IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.procUpdateNextCustomerIdSeqSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procUpdateNextCustomerIdSequence> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit and every failure path returns an empty
            // list rather than null.
            EntityList<procUpdateNextCustomerIdSequence> results = new EntityList<procUpdateNextCustomerIdSequence>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type, or a null searchParams, fails this test, so no query runs
                // and the empty list is returned.
                if (searchParams is EntityServices.DTO.procUpdateNextCustomerIdSeqSearchDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.procUpdateNextCustomerIdSeqSearchDTO input = searchParams as EntityServices.DTO.procUpdateNextCustomerIdSeqSearchDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procUpdateNextCustomerIdSequence", typeof(RT2_5.Models.procUpdateNextCustomerIdSequence));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@pComapanyCode", DbType.Int64) { Value = input.CompanyCode };
                    // Company code is sent as a 64-bit integer under the parameter name exactly as
                    // written here.
                    query.Parameters.Add(param1);

                    // Sequence number is also sent as a 64-bit integer; the two parameters are
                    // added in this order before the query runs.
                    RdbParameter param2 = new RdbParameter("@pSequenceNum", DbType.Int64) { Value = input.Sequence };
                    query.Parameters.Add(param2);

                    // execute query
                    results = manager.GetEntities<RT2_5.Models.procUpdateNextCustomerIdSequence>(query);
                }

                // Holds the procedure's rows, or the initial empty list when the DTO type did not
                // match.
                return results;
            }
            catch (Exception ex)
            {
                // results is assigned only after the query succeeds, so after an exception the
                // caller gets the empty list and cannot tell a failure from a search that matched
                // no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }

        public procUpdateNextCustomerIdSequence GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a caller-built RdbQuery with the given strategy; the query must already target
        /// procUpdateNextCustomerIdSequence rows.
        /// </summary>
        public EntityList<procUpdateNextCustomerIdSequence> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procUpdateNextCustomerIdSequence>();
            }
            try
            {
                return PmUtilities.GetEntities<procUpdateNextCustomerIdSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // The error is logged and control falls through to the empty list below, so this
                // method never throws from query execution.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procUpdateNextCustomerIdSequence>();
        }

        /// <summary>
        /// Same flow as ToEntityList, but pages through a PagedRdbQuery using PmUtilities.GetPages.
        /// </summary>
        public EntityList<procUpdateNextCustomerIdSequence> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procUpdateNextCustomerIdSequence>();
            }
            try
            {
                return PmUtilities.GetPages<procUpdateNextCustomerIdSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after an exception, giving the caller an empty list instead of an
            // error.
            return new EntityList<procUpdateNextCustomerIdSequence>();
        }
    }
}
