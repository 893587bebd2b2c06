/*
 * Serves procGetActiveStoreInventory result rows through the IPersistenceService interface.
 * SearchBy runs the dbo.procGetActiveStoreInventory stored procedure for one inventory group,
 * ToEntityList and ToEntityListPaged run whatever query the caller supplies, and GetById always
 * returns null. Each query method checks the connection first; a disconnection or an exception is
 * logged and turned into an empty list.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using IdeaBlade.Rdb;

namespace EntityServices.Services
{
    public class procGetActiveStoreInventoryService : IPersistenceService<procGetActiveStoreInventory>
    {
        public EntityList<procGetActiveStoreInventory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<procGetActiveStoreInventory> entityList = new EntityList<procGetActiveStoreInventory>();

            // A disconnection is logged at info level, and the empty list is returned before
            // searchParams is examined.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Only a procGetActiveStoreInventorySearchDTO leads to a procedure call; any other
                // DTO type returns the empty list.
                if (searchParams is EntityServices.DTO.procGetActiveStoreInventorySearchDTO)
                {
                    var searchDTO = searchParams as EntityServices.DTO.procGetActiveStoreInventorySearchDTO;
                    var query = new IdeaBlade.Persistence.Rdb.StoredProcRdbQuery("dbo", "procGetActiveStoreInventory", typeof(procGetActiveStoreInventory));
                    var parm = new RdbParameter("@pInvGroupId", DbType.Int64) { Value = searchDTO.InvGroupId };
                    query.Parameters.Add(parm);
                    
                    // Unlike ToEntityList, this calls the manager directly and passes no query
                    // strategy.
                    entityList = manager.GetEntities<procGetActiveStoreInventory>(query);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Empty; the class keeps no fields.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Satisfies the interface; callers get null whatever the Id or the connection state.
        /// </summary>
        public procGetActiveStoreInventory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs an RdbQuery that the caller built through PmUtilities.GetEntities, so the caller
        /// decides what it selects; a disconnection or an exception gives a new empty list.
        /// </summary>
        public EntityList<procGetActiveStoreInventory> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetActiveStoreInventory>();
            }
            try
            {
                return PmUtilities.GetEntities<procGetActiveStoreInventory>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetActiveStoreInventory>();
        }

        /// <summary>
        /// The paged counterpart of ToEntityList, reading through PmUtilities.GetPages with the
        /// same connection check and error handling.
        /// </summary>
        public EntityList<procGetActiveStoreInventory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetActiveStoreInventory>();
            }
            try
            {
                return PmUtilities.GetPages<procGetActiveStoreInventory>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetActiveStoreInventory>();
        }
    }
}
