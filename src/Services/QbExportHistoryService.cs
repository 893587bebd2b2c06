/*
 * Reads QbExportHistory entities: one by its Id column, a list filtered by company and export set
 * from a QbExportHistorySearchDTO, or the result of a caller-built plain or paged query. Every
 * method checks PmUtilities.IsConnected first. When the manager is not connected, it logs that and
 * returns null or an empty list. Failures are logged through the passed logger rather than thrown.
 * An empty list can therefore mean no matches, no connection, a wrong DTO type or an error.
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

public class QbExportHistoryService : IPersistenceService<QbExportHistory>
{
    /// <summary>
    /// Empty; the service holds no resources or fields.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Looks up by QbExportHistoryDataRow.IdEntityColumn using the caller's QueryStrategy. Yields
    /// null when there is no connection or on an exception.
    /// </summary>
    public QbExportHistory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }

        try
        {
            RdbQuery query = new(typeof(QbExportHistory));
            query.AddClause(QbExportHistoryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<QbExportHistory>(query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            return null;
        }
    }

    /// <summary>
    /// Search parameters that are null or not a QbExportHistorySearchDTO are ignored without
    /// logging, giving an empty list.
    /// </summary>
    public EntityList<QbExportHistory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
        ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportHistory> entityList = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return entityList;
        }

        try
        {
            if (searchParams is QbExportHistorySearchDTO)
            {
                try
                {
                    RdbQuery query = new(typeof(QbExportHistory));
                    QbExportHistorySearchDTO dto = searchParams as QbExportHistorySearchDTO;

                    // CompanyCode filters only when positive; 0 adds no company clause.
                    if (dto.CompanyCode > 0)
                        query.AddClause(QbExportHistoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                    // QbExportSetId is nullable. A null leaves the export set unrestricted, while
                    // a value such as 42 adds the clause QbExportSetId = 42.
                    if (dto.QbExportSetId.HasValue)
                        query.AddClause(QbExportHistoryDataRow.QbExportSetIdEntityColumn, EntityQueryOp.EQ, dto.QbExportSetId);

                    // Exceptions thrown while building or running the query land in the inner
                    // catch. They are logged, and the method falls through to return the empty
                    // list created at the top.
                    return entityList = PmUtilities.GetEntities<QbExportHistory>(manager, query, strategy);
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
    /// Executes whatever RdbQuery the caller supplies; this method adds no clauses of its own.
    /// </summary>
    public EntityList<QbExportHistory> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportHistory> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetEntities<QbExportHistory>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }

    /// <summary>
    /// Paged form of ToEntityList, handing the PagedRdbQuery to PmUtilities.GetPages.
    /// </summary>
    public EntityList<QbExportHistory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportHistory> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetPages<QbExportHistory>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }
}
