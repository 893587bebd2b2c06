/*
 * Looks up vendor master records through a PersistenceManager the caller passes in: one row by
 * vendor id, rows matching a search object, or rows for a query the caller built. Each method
 * first checks the connection through PmUtilities. On a failed check or a caught exception it logs
 * and returns null or an empty list rather than throwing. No state is kept between calls.
 */
using EntityServices.DTO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    #region qB_VendorMaster Service

    public class QB_VendorMasterService : IPersistenceService<QB_VendorMaster>
    {
        /// <summary>
        /// Empty because the class holds no fields; each method borrows the caller's manager and
        /// leaves it undisposed.
        /// </summary>
        public void Dispose()
        {
        }

        #region Get By Methods

        public QB_VendorMaster GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // returns single vendor based on an id.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                // A lost connection and a failed query both yield null, so only the log tells them
                // apart.
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(QB_VendorMaster));
                // Matches the vendor id column, so Id must be a vendor id.
                query.AddClause(QB_VendorMasterDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<QB_VendorMaster>(query, strategy);
            }
            catch (Exception exc)
            {
                logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        #endregion

        #region Custom Search Methods

        /// <summary>
        /// Only a QB_VendorMasterSearchDTO yields rows; any other object, or null, gets the empty
        /// list, not an unfiltered search.
        /// </summary>
        public EntityList<QB_VendorMaster> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Made first so every early exit returns a non-null list.
            EntityList<QB_VendorMaster> entList = new EntityList<QB_VendorMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entList;
            }

            try
            {
                if (searchParams is QB_VendorMasterSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(QB_VendorMaster));
                        QB_VendorMasterSearchDTO searchEnt = searchParams as QB_VendorMasterSearchDTO;
                        // A CompanyCode of 0 or below adds no company clause.
                        if (searchEnt.CompanyCode > 0)
                        {
                            query.AddClause(QB_VendorMasterDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchEnt.CompanyCode);
                        }
                        if (!string.IsNullOrWhiteSpace(searchEnt.DisplayName))
                        {
                            // Exact match on the name; a null, empty or whitespace-only name adds
                            // no clause.
                            query.AddClause(QB_VendorMasterDataRow.DisplayNameEntityColumn, EntityQueryOp.EQ, searchEnt.DisplayName);
                        }
                        // When ExcludeInactive is false, Active is not filtered, so inactive
                        // vendors are returned too.
                        if (searchEnt.ExcludeInactive)
                        {
                            query.AddClause(QB_VendorMasterDataRow.ActiveEntityColumn, EntityQueryOp.EQ, true);
                        }
                        // With CompanyCode 0, a blank name and ExcludeInactive false, the query
                        // reaches here with no clauses.
                        return PmUtilities.GetEntities<QB_VendorMaster>(manager, query, strategy, 1);
                    }
                    catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
                }
            }
            catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            // Reached for a non-DTO argument or after either catch has logged.
            return entList;
        }

        #endregion

        #region One Line Methods

        public EntityList<QB_VendorMaster> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_VendorMaster> entList = new EntityList<QB_VendorMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entList; }
            try { return PmUtilities.GetEntities<QB_VendorMaster>(manager, query, strategy, 1); } catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return entList;
        }

        public EntityList<QB_VendorMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_VendorMaster> entList = new EntityList<QB_VendorMaster>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entList; }
            // Paged queries go to GetPages with int.MaxValue as the last argument, whereas
            // ToEntityList passes 1 to GetEntities.
            try { return PmUtilities.GetPages<QB_VendorMaster>(manager, query, strategy, int.MaxValue); } catch (Exception exc) { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return entList;
        }

        #endregion
    }

    #endregion
}
