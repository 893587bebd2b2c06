/*
 * Reads QB_ItemMaster entities through an IdeaBlade PersistenceManager that the caller passes in.
 * Lookups run by item id, by optional company code and item type filters, or by executing a query
 * the caller has already built, plain or paged. Each public method first asks
 * PmUtilities.IsConnected, and on a disconnected manager logs that fact and returns null or an
 * empty list without querying. Exceptions are logged through the passed-in logger and replaced by
 * the same null or empty result. The class keeps no state between calls.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Every method receives the manager, logger, query strategy and logging level as arguments, so
    /// one instance can serve any manager.
    /// </summary>
    public class QB_ItemMasterService : IPersistenceService<QB_ItemMaster>
    {
        #region IDisposable

        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        /// <summary>
        /// Get QB_ItemMaster Record by ID.
        /// </summary>
        public QB_ItemMaster GetById(PersistenceManager manager, long Id, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            // Null is returned both here and when the query throws, so a null result alone does
            // not tell the caller which case occurred.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var q = new RdbQuery(typeof(QB_ItemMaster));
                // Matches on the ItemId column by equality with the long Id, and GetEntity then
                // asks for a single entity.
                q.AddClause(QB_ItemMasterDataRow.ItemIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<QB_ItemMaster>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// SearchBy for QB_ItemMaster Records
        /// </summary>
        public EntityList<QB_ItemMaster> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so every early exit, including a searchParams of
            // the wrong type, returns this same empty list rather than null.
            EntityList<QB_ItemMaster> qBItemMasters = new EntityList<QB_ItemMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBItemMasters;
            }
            try
            {
                // Any other IDataTransmissionObject skips the query and falls through to the empty
                // list, with nothing logged.
                if (searchParams is QB_ItemMasterSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(QB_ItemMaster));
                        var search = searchParams as QB_ItemMasterSearchDTO;

                        // filters - AND results
                        // ======================================
                        // Company Code
                        if (search.CompanyCode > 0)
                        {
                            // Only a positive CompanyCode filters; zero or less adds no company
                            // clause.
                            q.AddClause(QB_ItemMasterDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }
                        // Item Type
                        if (!String.IsNullOrWhiteSpace(search.ItemType))
                        {
                            // A null, empty or whitespace ItemType adds no clause; a non-blank
                            // value is compared by exact equality as passed.
                            q.AddClause(QB_ItemMasterDataRow.ItemTypeEntityColumn, EntityQueryOp.EQ, search.ItemType);
                        }


                        // Added clauses are ANDed together; with neither filter set the query
                        // carries no clause on QB_ItemMaster.
                        return PmUtilities.GetEntities<QB_ItemMaster>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return qBItemMasters;
        }

        /// <summary>
        /// Queries DB via RdbQuery to build an EntityList of QB_ItemMaster found.
        /// </summary>
        public EntityList<QB_ItemMaster> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_ItemMaster> qBItemMasters = new EntityList<QB_ItemMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBItemMasters;
            }
            try
            {
                // The caller's query runs unchanged; its clauses are not inspected here.
                return PmUtilities.GetEntities<QB_ItemMaster>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return qBItemMasters;
            }
        }

        /// <summary>
        /// Queries DB via PagedRdbQuery to build an EntityList of QB_ItemMaster found.
        /// </summary>
        public EntityList<QB_ItemMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_ItemMaster> qBItemMasters = new EntityList<QB_ItemMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBItemMasters;
            }
            try
            {
                // Passes int.MaxValue as the final GetPages argument; the paging itself is
                // described by the caller's PagedRdbQuery.
                return PmUtilities.GetPages<QB_ItemMaster>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return qBItemMasters;
            }
        }
        
    }
}
