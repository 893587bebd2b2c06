/*
 * Reads rows of viewPOSFindTransaction through a PersistenceManager the caller supplies, in one of
 * three ways: by a single id, by a search DTO turned into a filtered RdbQuery, or by a query the
 * caller has already built, plain or paged. Every method first checks the connection through
 * PmUtilities.IsConnected, and when that reports false it logs a message and returns early. No
 * state is kept between calls, because the manager, logger, query strategy and logging level
 * arrive with each call. Exceptions are logged and swallowed, so callers get null or an empty list
 * instead of an exception.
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
    /// <summary>
    /// Implements IPersistenceService for viewPOSFindTransaction and declares no fields, so one
    /// instance can serve calls against any number of managers.
    /// </summary>
    public class viewPOSFindTransactionService : IPersistenceService<viewPOSFindTransaction>
    {
        /// <summary>
        /// Has nothing to release, because the manager and logger are passed in on each call and
        /// stay owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the given Id against the Id column and returns what the manager's GetEntity
        /// yields for it; this method itself returns null when the connection check fails or the
        /// fetch throws.
        /// </summary>
        public viewPOSFindTransaction GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewPOSFindTransaction));
                qry.AddClause(viewPOSFindTransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewPOSFindTransaction>(qry, strategy);
            }
            catch (Exception ex)
            {
                // The exception is only logged, with empty strings for the three extra log
                // arguments, and control then falls through to the null return below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Each DTO field becomes a filter only when it holds a meaningful value (a positive
        /// number, non-blank text or a true flag), while the end-date clause is always added. For
        /// example, Id 0, InvGroupId 5, TransactionNumber "  " and ExcludeReturned false give just
        /// InvGroupId = 5 plus the end-date clause.
        /// </summary>
        public EntityList<viewPOSFindTransaction> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // This empty list is returned on a failed connection check, a wrong DTO type or an
            // exception, so callers can test Count instead of null but cannot tell a failure from
            // a search with no matches.
            EntityList<viewPOSFindTransaction> retVal = new EntityList<viewPOSFindTransaction>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // Any other DTO type, and also null, skips the query entirely and falls through to
                // the empty list without logging anything.
                if (searchParams is viewPOSFindTransactionSearchDTO)
                {
                    try
                    {
                        RdbQuery qry = new RdbQuery(typeof(viewPOSFindTransaction));
                        viewPOSFindTransactionSearchDTO search = searchParams as viewPOSFindTransactionSearchDTO;

                        // A zero or negative value means "no filter", so a DTO left at its default
                        // values adds no id clause.
                        if (search.Id > 0)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id);
                        }

                        if (search.InvGroupId > 0)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }

                        if (search.CustomerCode > 0)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, search.CustomerCode);
                        }

                        // IsNullOrWhiteSpace treats null, empty and blank text alike as "not set",
                        // while non-blank values must match the column exactly.
                        if (!string.IsNullOrWhiteSpace(search.TransactionNumber))
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, search.TransactionNumber);
                        }

                        if (!string.IsNullOrWhiteSpace(search.TransactionStatus))
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.TransactionStatusEntityColumn, EntityQueryOp.EQ, search.TransactionStatus);
                        }

                        if (search.TransactionTypeId > 0)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, search.TransactionTypeId);
                        }

                        // This check is independent of TransactionTypeId and adds a not-equal
                        // clause on the same column; for example, TransactionTypeId_exclude 4 with
                        // TransactionTypeId 0 keeps every type except 4.
                        if (search.TransactionTypeId_exclude > 0)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.NE, search.TransactionTypeId_exclude);
                        }

                        // When the flag is set, only rows whose IsReturned column is false are
                        // kept; when it is unset, returned and unreturned rows both come back.
                        if (search.ExcludeReturned)
                        {
                            qry.AddClause(viewPOSFindTransactionDataRow.IsReturnedEntityColumn, EntityQueryOp.EQ, false);
                        }

                        // This clause is added on every search, whatever the other fields hold, so
                        // only rows whose EndDate is on or after ElligableDate are returned.
                        qry.AddClause(viewPOSFindTransactionDataRow.EndDateEntityColumn, EntityQueryOp.GE, search.ElligableDate);

                        // Unlike GetById, which calls the manager directly, this fetch goes
                        // through PmUtilities.GetEntities.
                        return PmUtilities.GetEntities<viewPOSFindTransaction>(manager, qry, strategy);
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
            // Reached after a logged exception or when the DTO is not a
            // viewPOSFindTransactionSearchDTO.
            return retVal;
        }

        /// <summary>
        /// Runs a caller-built RdbQuery as given and adds only the connection check and error
        /// logging around it.
        /// </summary>
        public EntityList<viewPOSFindTransaction> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSFindTransaction> retVal = new EntityList<viewPOSFindTransaction>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetEntities<viewPOSFindTransaction>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, fetched through PmUtilities.GetPages, so the paging
        /// settings travel inside the PagedRdbQuery rather than as arguments.
        /// </summary>
        public EntityList<viewPOSFindTransaction> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSFindTransaction> retVal = new EntityList<viewPOSFindTransaction>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetPages<viewPOSFindTransaction>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }
    }
}
