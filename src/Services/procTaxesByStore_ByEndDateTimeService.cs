using EntityServices.DTO;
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
    /// Service for executing procTaxesByStore_ByEndDateTime stored procedure.
    /// </summary>
    public partial class procTaxesByStore_ByEndDateTimeService : IPersistenceService<procTaxesByStore_ByEndDateTime>, IDisposable
    {
        /// <summary>
        /// Sorrt of destructor
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Method to be called from a Mobile client that predicates a searching based on data contained in the passed EntityServices.DTO.procTaxesByStore_ByEndDateTimeSearchDTO instance.
        /// </summary>
        /// <param name="manager">The persistence manager for the service to use to obtain the data</param>
        /// <param name="searchParams">An implementation of the <see cref="EntityServices.Interfaces.IDataTransmissionObject"/>, containing search criteria.</param>
        /// <returns>A filled IdeaBlade.Persistence.EntityList</returns>
        public EntityList<procTaxesByStore_ByEndDateTime> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every exit path returns a list and never null.
            EntityList<procTaxesByStore_ByEndDateTime> results = new EntityList<procTaxesByStore_ByEndDateTime>();

            // verify PM is ok
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Any other DTO type skips the query and returns the empty list.
                if (searchParams is EntityServices.DTO.procTaxesByStore_ByEndDateTimeSearchDTO)
                {
                    // convert parameterized input to desired type
                    EntityServices.DTO.procTaxesByStore_ByEndDateTimeSearchDTO input = searchParams as EntityServices.DTO.procTaxesByStore_ByEndDateTimeSearchDTO;

                    // create query;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procTaxesByStore_ByEndDateTime", typeof(RT2_5.Models.procTaxesByStore_ByEndDateTime));

                    // add parameters
                    RdbParameter param1 = new RdbParameter("@pStartInclusive", DbType.DateTime) { Value = Utilities.DateUtility.ToWholeSeconds(input.StartInclusive) };
                    // Both times are sent as DateTime values cut to whole seconds: 14:05:30.750 goes
                    // out as 14:05:30. No culture formats or parses them.
                    query.Parameters.Add(param1);

                    RdbParameter param2 = new RdbParameter("@pEndExclusive", DbType.DateTime) { Value = Utilities.DateUtility.ToWholeSeconds(input.EndExclusive) };
                    query.Parameters.Add(param2);

                    // Null and empty strings are both sent as a null value, so the procedure never
                    // receives an empty id list.
                    if(!string.IsNullOrEmpty(input.InvGroupIdCSV))
                    {
                        RdbParameter param3 = new RdbParameter("@pInvGroupIdsCSV", DbType.String) { Value = input.InvGroupIdCSV };
                        query.Parameters.Add(param3);
                    }
                    else
                    {
                        RdbParameter param3 = new RdbParameter("@pInvGroupIdsCSV", DbType.String) { Value = null };
                        query.Parameters.Add(param3);
                    }

                    // execute query
                    results = manager.GetEntities<RT2_5.Models.procTaxesByStore_ByEndDateTime>(query);
                }
                return results;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. Callers get the same empty list as for a span
                // with no rows.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return results;
            }
        }

        public procTaxesByStore_ByEndDateTime GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<procTaxesByStore_ByEndDateTime> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTaxesByStore_ByEndDateTime>();
            }
            try
            {
                return EntityServices.Utilities.PmUtilities.GetEntities<procTaxesByStore_ByEndDateTime>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTaxesByStore_ByEndDateTime>();
        }

        public EntityList<procTaxesByStore_ByEndDateTime> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procTaxesByStore_ByEndDateTime>();
            }
            try
            {
                return EntityServices.Utilities.PmUtilities.GetPages<procTaxesByStore_ByEndDateTime>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procTaxesByStore_ByEndDateTime>();
        }
    }
}
