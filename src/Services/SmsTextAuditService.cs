/*
 * Reads SmsTextAudit records through a caller-supplied PersistenceManager in three ways: one by
 * its Id column, a set filtered by company, customer, transaction or work order from an
 * SmsTextAuditSearchDTO, or the result of a caller-built query, plain or paged. Each method checks
 * the connection with PmUtilities.IsConnected first and returns null or an empty list when that
 * fails, after logging an info message. Exceptions are caught and sent to the ILoggingService with
 * the method name, then replaced by the same null or empty result, so a caller cannot tell a
 * failure from a miss. The service keeps no state, so every call brings its own manager, logger
 * and strategy.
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

public class SmsTextAuditService : IPersistenceService<SmsTextAudit>
{

    #region CRUD
    /// <summary>
    /// Matches on the Id column. The result is null when the manager is not connected or when
    /// building or running the query throws.
    /// </summary>
    public SmsTextAudit? GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return null;
        }
        try
        {
            RdbQuery query = new RdbQuery(typeof(SmsTextAudit));
            query.AddClause(SmsTextAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
            return manager.GetEntity<SmsTextAudit>(query, strategy);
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
    public EntityList<SmsTextAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsTextAudit> retList = new EntityList<SmsTextAudit>();

        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return retList;
        }
        try
        {
            // Only an SmsTextAuditSearchDTO is accepted. Any other search object, or null, skips
            // the query and returns the empty list.
            if (searchParams is SmsTextAuditSearchDTO)
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(SmsTextAudit));
                    SmsTextAuditSearchDTO castSearchParams = searchParams as SmsTextAuditSearchDTO;

                    {
                        // Each of the four keys adds an equality clause only when it is positive.
                        // For example, CompanyCode 3 and WorkOrderId 77 with the other two at zero
                        // gives a query with two clauses, one on company code and one on work
                        // order id.
                        if (castSearchParams.CompanyCode > 0)
                        {
                            query.AddClause(SmsTextAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, castSearchParams.CompanyCode);
                        }
                        if (castSearchParams.CustomerCode > 0)
                        {
                            query.AddClause(SmsTextAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, castSearchParams.CustomerCode);
                        }
                        if (castSearchParams.TransactionId > 0)
                        {
                            query.AddClause(SmsTextAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, castSearchParams.TransactionId);
                        }
                        if (castSearchParams.WorkOrderId > 0)
                        {
                            query.AddClause(SmsTextAuditDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, castSearchParams.WorkOrderId);
                        }
                    }
                    // If every key is zero or below, no clause was added and the query runs with
                    // no filter.
                    return PmUtilities.GetEntities<SmsTextAudit>(manager, query, strategy);

                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
                }
            }
        }
        catch (Exception ex)
        {
            // Catches only what fails outside the inner try, which here is just the type check,
            // since the inner catch already handles errors from building and running the query.
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
        }
        return retList;
    }
    /// <summary>
    /// Runs the caller's query without adding clauses. A disconnected manager returns the empty
    /// list before the query is touched.
    /// </summary>
    public EntityList<SmsTextAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsTextAudit> returnList = new EntityList<SmsTextAudit>();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return returnList;
        }
        try
        {
            {
                return PmUtilities.GetEntities<SmsTextAudit>(manager, query, strategy);
            }

        }
        catch (Exception ex)
        {
            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "ToEntityList");
        }
        return returnList;
    }
    /// <summary>
    /// Works like ToEntityList but fetches through PmUtilities.GetPages, using the paging already
    /// set on the PagedRdbQuery.
    /// </summary>
    public EntityList<SmsTextAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
    {
        EntityList<SmsTextAudit> returnList = new EntityList<SmsTextAudit>();
        if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
        {
            logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            return returnList;
        }
        try
        {

            {
                return PmUtilities.GetPages<SmsTextAudit>(manager, query, strategy);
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
    /// Empty because the service holds no fields or resources to release, and the manager passed
    /// into each call stays with the caller.
    /// </summary>
    public void Dispose()
    {

    }
    #endregion

}
