/*
 * Reads rows of the viewTransactionDetailSpiff view through a PersistenceManager that the caller
 * supplies. It can return one row by spiff id, a filtered list from a search DTO, or the result of
 * a query or paged query the caller built. Queries run either directly on the manager or through
 * PmUtilities. Every method turns an exception into a log entry and then returns an empty list or
 * null. The class keeps no state between calls.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    /// <summary>
    /// No fields are held, so Dispose has nothing to release.
    /// </summary>
    public class viewTransactionDetailSpiffsService : IPersistenceService<viewTransactionDetailSpiff>
    {
        public void Dispose()
        {
        }

        public EntityList<viewTransactionDetailSpiff> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is disconnected, the empty list is returned with no log entry.
                if (manager.IsConnected)
                {
                    return manager.GetEntities<viewTransactionDetailSpiff>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }
            return new EntityList<viewTransactionDetailSpiff>();
        }

        /// <summary>
        /// Looks up by SpiffId, so the Id argument must be a spiff id; after a logged exception the
        /// method returns null.
        /// </summary>
        public viewTransactionDetailSpiff GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionDetailSpiff));
                query.AddClause(viewTransactionDetailSpiffDataRow.SpiffIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewTransactionDetailSpiff>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return null;
        }

        public EntityList<viewTransactionDetailSpiff> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionDetailSpiff> vendorEntityList = new EntityList<viewTransactionDetailSpiff>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorEntityList;
            }

            try
            {
                // A DTO of any other type, or null, returns the empty list without a log entry.
                if (searchParams is EntityServices.DTO.viewTransactionDetailSpiffSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewTransactionDetailSpiff));

                        EntityServices.DTO.viewTransactionDetailSpiffSearchDTO searchParamsDTO = searchParams as EntityServices.DTO.viewTransactionDetailSpiffSearchDTO;
                        // Both filters are optional, and a value of 0 or less means absent. With
                        // TransactionDetailId 5 and InvGroupId 0, only the detail clause is added;
                        // with both at 0 or less, the query has no clauses and matches every row
                        // of the view.
                        if (searchParamsDTO.TransactionDetailId > 0)
                        {
                            query.AddClause(viewTransactionDetailSpiffDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, searchParamsDTO.TransactionDetailId);
                        }
                        if (searchParamsDTO.InvGroupId > 0)
                        {
                            query.AddClause(viewTransactionDetailSpiffDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchParamsDTO.InvGroupId);
                        }

                        return manager.GetEntities<viewTransactionDetailSpiff>(query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and falls through to the empty list declared at the
                        // top of the method.
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return vendorEntityList;
        }

        public EntityList<viewTransactionDetailSpiff> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionDetailSpiff> returnVal = new EntityList<viewTransactionDetailSpiff>();

            try
            {
                // The caller's query runs without a connection check; after a logged exception the
                // result is the initial empty list.
                returnVal = PmUtilities.GetEntities<viewTransactionDetailSpiff>(manager, query, strategy, retryCount: 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;
        }

        public EntityList<viewTransactionDetailSpiff> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Checks the connection first; when it is down, an info message is logged and an empty
            // list is returned.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTransactionDetailSpiff>();
            }
            try
            {
                return PmUtilities.GetPages<viewTransactionDetailSpiff>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTransactionDetailSpiff>();
        }
    }
}
