/*
 * Reads QB_AccountMaster entities through an IdeaBlade PersistenceManager: one by key, a list
 * filtered from a QB_AccountMasterSearchDTO, or the result of a query the caller builds. Each
 * method first calls PmUtilities.IsConnected. When the manager is not connected, it logs that and
 * returns null or an empty list without querying. Exceptions are logged through the passed
 * ILoggingService and swallowed, so callers get null or an empty list instead of a throw. The
 * class holds no state; the manager, logger, strategy and logging level all arrive with each call.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services;

public class QB_AccountMasterService : IPersistenceService<QB_AccountMaster>
{
    /// <summary>
    /// Nothing to release, since the service keeps no fields.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Matches Id against the AccountId column, not a separate Id column. Returns null when
    /// disconnected or when the query throws.
    /// </summary>
    public QB_AccountMaster GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }

        try
        {
            RdbQuery query = new(typeof(QB_AccountMaster));
            query.AddClause(QB_AccountMasterDataRow.AccountIdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<QB_AccountMaster>(query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            return null;
        }
    }


    /// <summary>
    /// Only a QB_AccountMasterSearchDTO is handled. A null, any other type, a disconnected manager
    /// or a failed query all end in the same empty list.
    /// </summary>
    public EntityList<QB_AccountMaster> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
        ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QB_AccountMaster> entityList = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return entityList;
        }

        try
        {
            if (searchParams is QB_AccountMasterSearchDTO)
            {
                try
                {
                    RdbQuery query = new(typeof(QB_AccountMaster));
                    QB_AccountMasterSearchDTO dto = searchParams as QB_AccountMasterSearchDTO;

                    // Each filter is added only when it is set. A CompanyCode of 0 or below, an
                    // empty AccountTypeList and ExcludeInactive false add no clause, leaving the
                    // query unfiltered. A null AccountTypeList throws here, and the inner catch
                    // logs it.
                    if (dto.CompanyCode > 0)
                        query.AddClause(QB_AccountMasterDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                    if (dto.AccountTypeList.Count > 0)
                        query.AddClause(QB_AccountMasterDataRow.AccountTypeEntityColumn, EntityQueryOp.In, dto.AccountTypeList);
                    
                    // Inactive rows are dropped by requiring Active to be true.
                    if (dto.ExcludeInactive)
                        query.AddClause(QB_AccountMasterDataRow.ActiveEntityColumn, EntityQueryOp.EQ, true);

                    return entityList = PmUtilities.GetEntities<QB_AccountMaster>(manager, query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }

        return entityList;
    }

    /// <summary>
    /// Runs a query the caller has already built; any filtering is entirely up to that query.
    /// </summary>
    public EntityList<QB_AccountMaster> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QB_AccountMaster> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetEntities<QB_AccountMaster>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }

    /// <summary>
    /// Paged counterpart of ToEntityList. The PagedRdbQuery goes to PmUtilities.GetPages, and a
    /// disconnect or error gives the same empty list.
    /// </summary>
    public EntityList<QB_AccountMaster> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QB_AccountMaster> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetPages<QB_AccountMaster>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }
}
