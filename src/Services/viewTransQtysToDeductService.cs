/*
 * Reads rows of the viewTransQtysToDeduct entity through an IdeaBlade PersistenceManager in three
 * ways: one row by MinId, a filtered search built from a viewTransQtysToDeductSearchDTO, or a
 * caller-built RdbQuery run whole or paged. Every public method first checks the connection with
 * PmUtilities.IsConnected. If that check fails, the method logs an info message and returns null
 * or an empty list without querying. Exceptions are passed to the logger with empty context
 * strings and swallowed, so callers get the same null or empty result when a query fails. The
 * class has no fields; the manager, logger and query strategy come in on each call.
 */
using System;
using IdeaBlade.Persistence;
using EntityServices.Utilities;
using EntityServices.Interfaces;
using EntityServices.DTO;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    public class viewTransQtysToDeductService : IPersistenceService<viewTransQtysToDeduct>, IDisposable
    {
        /// <summary>
        /// Empty because the class holds no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks the row up by the MinId column, not an Id column, so the Id argument must be a
        /// MinId value. Returns null when the manager is disconnected or the query throws.
        /// </summary>
        public viewTransQtysToDeduct GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                try
                {
                    var query = new RdbQuery(typeof(viewTransQtysToDeduct));
                    query.AddClause(viewTransQtysToDeduct.MinIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewTransQtysToDeduct>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Builds a query only when searchParams is a viewTransQtysToDeductSearchDTO. Any other
        /// type, or null, fails the is test and falls through to the empty list.
        /// </summary>
        public EntityList<viewTransQtysToDeduct> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransQtysToDeduct> result = new EntityList<viewTransQtysToDeduct>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewTransQtysToDeductSearchDTO)
                {
                    try
                    {
                        var sp = searchParams as viewTransQtysToDeductSearchDTO;
                        var query = new RdbQuery(typeof(viewTransQtysToDeduct));
                        // Numeric filters apply only when positive, so 0 or a negative value means
                        // that column is not filtered. Each clause added narrows the result
                        // further.
                        if (sp.CompanyCode > 0)
                        {
                            query.AddClause(viewTransQtysToDeduct.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);
                        }
                        if (sp.Id > 0)
                        {
                            // The DTO's Id is matched against MinId, the same column GetById uses.
                            query.AddClause(viewTransQtysToDeduct.MinIdEntityColumn, EntityQueryOp.EQ, sp.Id);
                        }
                        if (sp.InvGroupId > 0)
                        {
                            query.AddClause(viewTransQtysToDeduct.InvGroupIdEntityColumn, EntityQueryOp.EQ, sp.InvGroupId);
                        }
                        if (sp.WorkstationId > 0)
                        {
                            query.AddClause(viewTransQtysToDeduct.WorkstationIdEntityColumn, EntityQueryOp.EQ, sp.WorkstationId);
                        }
                        if (sp.TransactionId > 0)
                        {
                            query.AddClause(viewTransQtysToDeduct.TransactionIdEntityColumn, EntityQueryOp.EQ, sp.TransactionId);
                        }
                        // When the flag is false, non-inventory rows stay in. Example: a DTO with
                        // CompanyCode 5 and ExcludeNonInventory true yields two clauses,
                        // CompanyCode = 5 and IsNonInventory = false.
                        if (sp.ExcludeNonInventory)
                        {
                            query.AddClause(viewTransQtysToDeduct.IsNonInventoryEntityColumn, EntityQueryOp.EQ, false);
                        }

                        // Returning here skips the empty result declared at the top. That list is
                        // only returned on a type mismatch or an exception.
                        return PmUtilities.GetEntities<viewTransQtysToDeduct>(manager, query, strategy);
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

            return result;
        }

        /// <summary>
        /// Runs the caller's query unchanged. An empty list comes back both when nothing matches
        /// and when the manager is disconnected or PmUtilities throws.
        /// </summary>
        public EntityList<viewTransQtysToDeduct> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransQtysToDeduct> result = new EntityList<viewTransQtysToDeduct>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetEntities<viewTransQtysToDeduct>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Same flow as ToEntityList, but hands a PagedRdbQuery to PmUtilities.GetPages. The page
        /// returned is decided by that query object, not here.
        /// </summary>
        public EntityList<viewTransQtysToDeduct> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransQtysToDeduct> result = new EntityList<viewTransQtysToDeduct>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetPages<viewTransQtysToDeduct>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
    }
}
