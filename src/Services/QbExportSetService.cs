/*
 * Reads QbExportSet entities: one by Id, all matching a company code from a QbExportSetSearchDTO,
 * or those returned by a caller-built plain or paged query. Each method begins with
 * PmUtilities.IsConnected; if that fails, it logs the fact and returns null or an empty list.
 * Exceptions are caught and passed to the logger with the caller's logging level. The method then
 * returns null or an empty list in place of the failed result.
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

public class QbExportSetService : IPersistenceService<QbExportSet>
{
    /// <summary>
    /// Empty because the service keeps no state between calls.
    /// </summary>
    public void Dispose()
    {
    }

    /// <summary>
    /// Finds the set whose Id column equals Id. Returns null if disconnected or if GetEntity
    /// throws.
    /// </summary>
    public QbExportSet GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }

        try
        {
            RdbQuery query = new(typeof(QbExportSet));
            query.AddClause(QbExportSetDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<QbExportSet>(query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            return null;
        }
    }

    /// <summary>
    /// The only filter here is company. A null or any other DTO type gives an empty list without a
    /// log entry.
    /// </summary>
    public EntityList<QbExportSet> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
        ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportSet> entityList = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return entityList;
        }

        try
        {
            if (searchParams is QbExportSetSearchDTO)
            {
                try
                {
                    RdbQuery query = new(typeof(QbExportSet));
                    QbExportSetSearchDTO dto = searchParams as QbExportSetSearchDTO;

                    // A CompanyCode of 0 or less adds no clause, so the query runs without a
                    // filter.
                    if (dto.CompanyCode > 0)
                        query.AddClause(QbExportSetDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                    // Failures while building or running the query are logged by the inner catch,
                    // and the empty list is returned below.
                    return entityList = PmUtilities.GetEntities<QbExportSet>(manager, query, strategy);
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
    /// Executes the caller's RdbQuery unchanged through PmUtilities.GetEntities.
    /// </summary>
    public EntityList<QbExportSet> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportSet> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetEntities<QbExportSet>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }

    /// <summary>
    /// Same as ToEntityList, but PmUtilities.GetPages runs the PagedRdbQuery.
    /// </summary>
    public EntityList<QbExportSet> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<QbExportSet> result = new();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return result;
        }

        try
        {
            result = PmUtilities.GetPages<QbExportSet>(manager, query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
        }
        return result;
    }
}
