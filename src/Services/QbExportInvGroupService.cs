/*
 * Reads QbExportInvGroup entities from an IdeaBlade PersistenceManager. It can fetch one by Id,
 * filter by company, export set and active state taken from a QbExportInvGroupSearchDTO, or run a
 * query built elsewhere. Each call needs a connected manager, so PmUtilities.IsConnected is
 * checked first. If it fails, the reason is logged and null or an empty list is returned. Errors
 * during a query are logged and swallowed, never rethrown.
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

public class QbExportInvGroupService : IPersistenceService<QbExportInvGroup>
{
    /// <summary>
    /// No-op; nothing is held between calls, so there is nothing to dispose.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Matches Id on the Id column. A null result means the manager was not connected or the lookup
    /// threw.
    /// </summary>
    public QbExportInvGroup GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }

        try
        {
            RdbQuery query = new(typeof(QbExportInvGroup));
            query.AddClause(QbExportInvGroupDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<QbExportInvGroup>(query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            return null;
        }
    }


    /// <summary>
    /// Builds a filter only from a QbExportInvGroupSearchDTO; other parameter types fall straight
    /// through to the empty list.
    /// </summary>
    public EntityList<QbExportInvGroup> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
        ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportInvGroup> entityList = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return entityList;
        }

        try
        {
            if (searchParams is QbExportInvGroupSearchDTO)
            {
                try
                {
                    RdbQuery query = new(typeof(QbExportInvGroup));
                    QbExportInvGroupSearchDTO dto = searchParams as QbExportInvGroupSearchDTO;

                    // Filters apply only when set. A DTO with CompanyCode 0, no QbExportSetId and
                    // ExcludeInactive false adds no clause at all.
                    if (dto.CompanyCode > 0)
                        query.AddClause(QbExportInvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                    if (dto.QbExportSetId.HasValue)
                        query.AddClause(QbExportInvGroupDataRow.QbExportSetIdEntityColumn, EntityQueryOp.EQ, dto.QbExportSetId);

                    // This entity marks its state with an Inactive flag. Excluding inactive groups
                    // therefore means requiring Inactive to be false, the reverse of the Active =
                    // true test used for QB_AccountMaster.
                    if (dto.ExcludeInactive)
                        query.AddClause(QbExportInvGroupDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                    return entityList = PmUtilities.GetEntities<QbExportInvGroup>(manager, query, strategy);
                }
                catch (Exception e)
                {
                    // Any exception from reading the DTO or running the query is logged here. The
                    // method then returns the still-empty list.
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
    /// Runs the caller's RdbQuery as is. Returns an empty list when disconnected or when
    /// GetEntities throws.
    /// </summary>
    public EntityList<QbExportInvGroup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportInvGroup> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetEntities<QbExportInvGroup>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }

    /// <summary>
    /// Paged variant: PmUtilities.GetPages runs the PagedRdbQuery, with the same disconnect and
    /// error handling.
    /// </summary>
    public EntityList<QbExportInvGroup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportInvGroup> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetPages<QbExportInvGroup>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }
}
