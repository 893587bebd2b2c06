/*
 * Runs the dbo.procGetBeginningOnHand stored procedure and maps its result rows to
 * procGetBeginningOnHand entities. SearchBy builds the procedure call from a
 * procGetBeginningOnHandSearchDTO. ToEntityList and ToEntityListPaged instead run a query the
 * caller supplies, and GetById returns null. As in the table services, each query method checks
 * the connection first and logs exceptions, returning an empty list in their place.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using System;
using System.Data;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procGetBeginningOnHandService : IPersistenceService<procGetBeginningOnHand>
    {
        /// <summary>
        /// Acts only on a procGetBeginningOnHandSearchDTO. Any other type, or null, returns the
        /// empty list created first.
        /// </summary>
        public EntityList<procGetBeginningOnHand> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            EntityList<procGetBeginningOnHand> results = new EntityList<procGetBeginningOnHand>() { };
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procGetBeginningOnHandSearchDTO)
                {
                    procGetBeginningOnHandSearchDTO finalSearchParams = searchParams as procGetBeginningOnHandSearchDTO;

                    StoredProcRdbQuery query = null;
                    // The schema and procedure name are fixed, and each returned row becomes a
                    // procGetBeginningOnHand.
                    query = new StoredProcRdbQuery("dbo", "procGetBeginningOnHand", typeof(procGetBeginningOnHand));
                    RdbParameter oParam = null;

                    // Parameter names and DbTypes follow the procedure's declaration: the company
                    // code is a 64-bit integer and the start date is a DateTime.
                    oParam = new RdbParameter("@pCompanyCode", System.Data.DbType.Int64) { Value = finalSearchParams.CompanyCode };
                    query.Parameters.Add(oParam);

                    oParam = new RdbParameter("@pStartDate", System.Data.DbType.DateTime) { Value = finalSearchParams.StartDate };
                    query.Parameters.Add(oParam);

                    // Calls the manager without a QueryStrategy, so the strategy argument is not
                    // applied to this procedure call.
                    results = manager.GetEntities<procGetBeginningOnHand>(query);
                }
            }
            catch (Exception ex)
            {
                // A failure in the procedure call is logged, and the method returns the empty list
                // created at the start.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        public void Dispose()
        {
            //Using query strategies so no need to clean up query object
        }

        public procGetBeginningOnHand GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Unlike SearchBy, this goes through PmUtilities.GetEntities with the caller's strategy.
        /// It does not pass the extra 1 argument that the table services pass.
        /// </summary>
        public EntityList<procGetBeginningOnHand> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetBeginningOnHand>();
            }
            try
            {
                return PmUtilities.GetEntities<procGetBeginningOnHand>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetBeginningOnHand>();
        }

        /// <summary>
        /// Passes the paged query to PmUtilities.GetPages. A lost connection or an error gives an
        /// empty list.
        /// </summary>
        public EntityList<procGetBeginningOnHand> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetBeginningOnHand>();
            }
            try
            {
                return PmUtilities.GetPages<procGetBeginningOnHand>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetBeginningOnHand>();
        }
    }
}
