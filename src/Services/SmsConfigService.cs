/*
 * Reads SmsConfig entities through a caller-supplied PersistenceManager in three ways: one by its
 * Id column, a filtered set from an SmsConfigSearchDTO, or the result of a query the caller
 * builds, plain or paged. Each method first checks the connection with PmUtilities.IsConnected; if
 * that fails, it logs an info message and returns null or an empty list. Exceptions are caught,
 * logged with the method name as the last argument, and turned into the same null or empty result,
 * so a caller sees a failure the same way as a miss. No state is kept between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;



namespace EntityServices.Services;

/// <summary>
/// The service holds no fields, so one instance can serve calls made with different managers and
/// loggers.
/// </summary>
public class SmsConfigService : IPersistenceService<SmsConfig>, IDisposable
{

    #region CRUD
    /// <summary>
    /// The return type is nullable because the disconnected path and the exception path both return
    /// null.
    /// </summary>
    public SmsConfig? GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }
        try
        {
            RdbQuery query = new RdbQuery(typeof(SmsConfig));
            query.AddClause(SmsConfigDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<SmsConfig>(query, strategy);
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "GetById");
        }
        return null;
    }
    #endregion

    #region LOGIC
    #endregion

    #region QUERIES
    public EntityList<SmsConfig> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsConfig> retList = new EntityList<SmsConfig>();

        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return retList;
        }
        try
        {
            // Only an SmsConfigSearchDTO is accepted. Any other search object, or null, skips the
            // query and yields the empty list.
            if (searchParams is SmsConfigSearchDTO)
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(SmsConfig));
                    SmsConfigSearchDTO castSearchParams = searchParams as SmsConfigSearchDTO;

                    {
                        // A zero or negative value means no filter for that field. With
                        // CompanyCode 12 and InvGroupId 0 the query gets only the company-code
                        // clause, and with both at zero it has no clause at all.
                        if (castSearchParams.CompanyCode > 0)
                        {
                            query.AddClause(SmsConfigDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, castSearchParams.CompanyCode);
                        }
                        if (castSearchParams.InvGroupId > 0)
                        {
                            query.AddClause(SmsConfigDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, castSearchParams.InvGroupId);
                        }
                    }
                    return PmUtilities.GetEntities<SmsConfig>(manager, query, strategy);

                }
                catch (Exception ex)
                {
                    // Logged failures here fall through to return the empty list instead of
                    // rethrowing.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
                }
            }
        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
        }
        return retList;
    }
    /// <summary>
    /// Runs the caller's query without adding clauses, after the same connection check as the other
    /// methods.
    /// </summary>
    public EntityList<SmsConfig> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsConfig> returnList = new EntityList<SmsConfig>();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return returnList;
        }
        try
        {
            {
                return PmUtilities.GetEntities<SmsConfig>(manager, query, strategy);
            }

        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "ToEntityList");
        }
        return returnList;
    }
    /// <summary>
    /// Works like ToEntityList but fetches through PmUtilities.GetPages, so the paging comes from
    /// the PagedRdbQuery the caller built.
    /// </summary>
    public EntityList<SmsConfig> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsConfig> returnList = new EntityList<SmsConfig>();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return returnList;
        }
        try
        {

            {
                return PmUtilities.GetPages<SmsConfig>(manager, query, strategy);
            }

        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "ToEntityListPaged");
        }
        return returnList;
    }
    #endregion

    #region DISPOSE
    /// <summary>
    /// Empty because the service holds no fields or resources, and the manager passed into each
    /// call stays with the caller.
    /// </summary>
    public void Dispose()
    {

    }
    #endregion

}
