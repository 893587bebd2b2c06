/*
 * Reads rows of the viewStoreTransactionAmounts view, either from filters in a
 * viewStoreTransactionAmountsSearchDTO or from a query the caller supplies. Fetches go through
 * PmUtilities helpers. SearchBy and ToEntityList check manager.IsConnected directly, while
 * ToEntityListPaged uses PmUtilities.IsConnected, which also receives the logger. Disconnection
 * and caught exceptions are logged and turned into an empty list, so the list methods never return
 * null. GetById runs no query at all.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public partial class viewStoreTransactionAmountsService : IPersistenceService<viewStoreTransactionAmounts>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Builds an RdbQuery by adding a clause for each DTO field that is set, so the clauses
        /// stack. A DTO with no field set returns every row of the view. A null searchParams, or
        /// one of any other type, yields an empty list.
        /// </summary>
        public EntityList<viewStoreTransactionAmounts> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreTransactionAmounts> retVal = new EntityList<viewStoreTransactionAmounts>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    if (searchParams is viewStoreTransactionAmountsSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewStoreTransactionAmounts));

                            var usr = (searchParams as viewStoreTransactionAmountsSearchDTO);

                            // A zero or negative CompanyCode, and likewise a zero or negative
                            // InvGroupId, is treated as unset and adds no clause.
                            if (usr.CompanyCode > 0)
                            {
                                query.AddClause(viewStoreTransactionAmountsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, usr.CompanyCode);
                            }

                            if (usr.InvGroupId > 0)
                            {
                                query.AddClause(viewStoreTransactionAmountsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, usr.InvGroupId);
                            }

                            // Both date bounds test the EndDate column: StartDate adds an
                            // inclusive lower bound (GE) and EndDate an inclusive upper bound
                            // (LE), so a row matches when its EndDate falls within the range. With
                            // only StartDate set, every row whose EndDate is on or after it
                            // matches.
                            if (usr.StartDate != null && usr.StartDate.HasValue)
                            {
                                query.AddClause(viewStoreTransactionAmountsDataRow.EndDateEntityColumn, EntityQueryOp.GE, usr.StartDate);
                            }

                            if (usr.EndDate != null && usr.EndDate.HasValue)
                            {
                                query.AddClause(viewStoreTransactionAmountsDataRow.EndDateEntityColumn, EntityQueryOp.LE, usr.EndDate);
                            }

                            // A null, empty or whitespace-only TransactionStatus adds no status
                            // filter. Any other value is compared with EQ as given, without
                            // trimming.
                            if (!String.IsNullOrWhiteSpace(usr.TransactionStatus))
                            {
                                query.AddClause(viewStoreTransactionAmountsDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, usr.TransactionStatus);
                            }

                            // Returns from inside the try, so retVal is reached only when
                            // searchParams is not the DTO type or after an exception has been
                            // logged.
                            return PmUtilities.GetEntities<viewStoreTransactionAmounts>(manager, query, strategy, 1);
                        }
                        catch (Exception e)
                        {
                            logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Runs a caller-built query through PmUtilities.GetEntities with the same arguments
        /// SearchBy uses. A failure is logged by the inner catch, and an empty list is returned.
        /// </summary>
        public EntityList<viewStoreTransactionAmounts> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreTransactionAmounts> retVal = new EntityList<viewStoreTransactionAmounts>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    try
                    {
                        return PmUtilities.GetEntities<viewStoreTransactionAmounts>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Callers get null whatever the manager's state, so a null here says nothing about
        /// connection or errors.
        /// </summary>
        public viewStoreTransactionAmounts GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Delegates the paged fetch to PmUtilities.GetPages. The disconnected path and the failure
        /// path each return a new empty list.
        /// </summary>
        public EntityList<viewStoreTransactionAmounts> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewStoreTransactionAmounts>();
            }
            try
            {
                return PmUtilities.GetPages<viewStoreTransactionAmounts>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after the catch has logged an exception, because a successful GetPages
            // call returns from inside the try.
            return new EntityList<viewStoreTransactionAmounts>();
        }
    }
}
