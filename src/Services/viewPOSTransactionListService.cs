/*
 * Reads viewPOSTransactionList rows through a PersistenceManager the caller supplies, in one of
 * three ways: by a single key, by a search DTO, or by a caller-built plain or paged query. Each
 * method checks the connection with PmUtilities.IsConnected before querying. Any exception is
 * logged and swallowed, which leaves null or an empty list as the result. The service keeps no
 * state between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewPOSTransactionListService : IPersistenceService<viewPOSTransactionList>
    {
        /// <summary>
        /// Empty because the service holds nothing, and the manager and logger belong to the
        /// caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The Id argument is matched against the TransactionDetailId column, not an Id column, so
        /// callers must pass a transaction detail key. This method returns null when the connection
        /// check fails or the fetch throws.
        /// </summary>
        public viewPOSTransactionList GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewPOSTransactionList));
                qry.AddClause(viewPOSTransactionListDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewPOSTransactionList>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Reads only InvGroupId from the DTO. When that value is zero or negative, no clause is
        /// added and the query is unfiltered; for example, InvGroupId 0 returns the whole list
        /// while 12 returns only group 12.
        /// </summary>
        public EntityList<viewPOSTransactionList> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged when the connection check fails, the DTO is null or of another
            // type, or an exception occurs, so an empty list can mean either no data or a failure.
            EntityList<viewPOSTransactionList> retVal = new EntityList<viewPOSTransactionList>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // The type check guards the as-cast below, so dto is never null inside this block.
                if (searchParams is viewPOSTransactionListSearchDTO)
                {
                    try
                    {
                        RdbQuery qry = new RdbQuery(typeof(viewPOSTransactionList));
                        viewPOSTransactionListSearchDTO dto = searchParams as viewPOSTransactionListSearchDTO;
                        if (dto.InvGroupId > 0)
                        {
                            qry.AddClause(viewPOSTransactionListDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }

                        return PmUtilities.GetEntities<viewPOSTransactionList>(manager, qry, strategy);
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
            return retVal;
        }

        /// <summary>
        /// Runs the caller's RdbQuery as given and adds only the connection check and error logging
        /// around it.
        /// </summary>
        public EntityList<viewPOSTransactionList> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSTransactionList> retVal = new EntityList<viewPOSTransactionList>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetEntities<viewPOSTransactionList>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, where the paging is carried by the PagedRdbQuery and
        /// resolved by PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewPOSTransactionList> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSTransactionList> retVal = new EntityList<viewPOSTransactionList>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetPages<viewPOSTransactionList>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }
    }
}
