/*
 * Wraps the dbo.procGetStylesByInvGroupId stored procedure behind IPersistenceService. SearchBy
 * passes the InvGroupId of a procGetStylesByInvGroupIdSearchDTO as @pInvGroupId and returns the
 * rows as procGetStylesByInvGroupId entities. ToEntityList and ToEntityListPaged run caller-built
 * queries through PmUtilities with the given strategy. A lost connection, an unmatched DTO type
 * and a logged exception all produce an empty list.
 */
using System;
using System.Web;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Runs dbo.procGetStylesByInvGroupId. SearchBy runs it; the procedure result has no
    /// key, so GetById gives null.
    /// </summary>
    public class procGetStylesByInvGroupIdService : IPersistenceService<procGetStylesByInvGroupId>
    {
        /// <summary>
        /// No fields are held, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Every Id yields null without any database access, so callers must check for null.
        /// </summary>
        public procGetStylesByInvGroupId GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<procGetStylesByInvGroupId> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Remains empty on every path except a returned procedure call.
            var entities = new EntityList<procGetStylesByInvGroupId>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Null or any DTO type other than procGetStylesByInvGroupIdSearchDTO returns the
                // empty list unlogged.
                if (searchParams is procGetStylesByInvGroupIdSearchDTO)
                {
                    var dto = searchParams as procGetStylesByInvGroupIdSearchDTO;

                    var query = new StoredProcRdbQuery(
                        "dbo",
                        "procGetStylesByInvGroupId",
                        typeof(procGetStylesByInvGroupId));

                    // The parameter carries the @p prefix, unlike the Shift4 calls' @companyCode,
                    // and is sent as Int64.
                    var invGroupIdParam = new RdbParameter("@pInvGroupId", System.Data.DbType.Int64);
                    invGroupIdParam.Value = dto.InvGroupId;
                    query.Parameters.Add(invGroupIdParam);

                    // strategy is not passed; the procedure runs once with the group Id alone.
                    entities = manager.GetEntities<procGetStylesByInvGroupId>(query);
                }
            }
            catch (Exception ex)
            {
                // Logged through the "SearchBy" overload and swallowed, so failures look like an
                // empty result.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                    false, "", "", "", "", "SearchBy");
            }

            return entities;
        }

        public EntityList<procGetStylesByInvGroupId> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetStylesByInvGroupId>();
            }
            try
            {
                // Runs a caller-built query with strategy via PmUtilities; any exception ends in
                // the empty list below.
                return PmUtilities.GetEntities<procGetStylesByInvGroupId>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetStylesByInvGroupId>();
        }

        public EntityList<procGetStylesByInvGroupId> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetStylesByInvGroupId>();
            }
            try
            {
                // Paged form of ToEntityList, through PmUtilities.GetPages with the same guard and
                // fallback.
                return PmUtilities.GetPages<procGetStylesByInvGroupId>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetStylesByInvGroupId>();
        }
    }
}
