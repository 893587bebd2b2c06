/*
 * Loads viewPrintReceipt rows through a PersistenceManager the caller supplies, and can bring the
 * related detail and tender rows along in the same query through spans. Lookups come in three
 * shapes: by raw id, by a search DTO returning one receipt, and by a search DTO returning a list.
 * There are also pass-through runners for caller-built plain or paged queries. Each method checks
 * the connection with PmUtilities.IsConnected before querying, and exceptions are logged and
 * swallowed, so callers receive null or an empty list. The service keeps no state between calls.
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
    /// Lists IDisposable alongside the service interface, but Dispose below has nothing to free
    /// because nothing is held between calls.
    /// </summary>
    public class viewPrintReceiptService : IPersistenceService<viewPrintReceipt>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// A plain id lookup with no spans, so only the receipt row itself is requested; the DTO
        /// overload below is the way to pull details or tenders with it.
        /// </summary>
        public viewPrintReceipt GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewPrintReceipt));
                qry.AddClause(viewPrintReceiptDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewPrintReceipt>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// An overload keyed by a viewPrintReceiptSearchDTO, where TransactionId is matched against
        /// the Id column and the span flags decide which related rows come back with the receipt.
        /// It returns null when the connection check fails, when the DTO is null or of another
        /// type, or when an exception occurs.
        /// </summary>
        public viewPrintReceipt GetById(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            viewPrintReceipt retVal = null;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                if (searchParams is viewPrintReceiptSearchDTO)
                {
                    try
                    {
                        RdbQuery qry = new RdbQuery(typeof(viewPrintReceipt));
                        viewPrintReceiptSearchDTO search = searchParams as viewPrintReceiptSearchDTO;

                        // Unlike SearchBy, this clause is added even when TransactionId is zero or
                        // negative, so such a value is queried as that exact id instead of
                        // dropping the filter.
                        qry.AddClause(viewPrintReceiptDataRow.IdEntityColumn, EntityQueryOp.EQ, search.TransactionId);

                        // A span asks the query to also load the rows reached through the named
                        // relation together with the receipt; for example, SpanDetails true and
                        // SpanTenders false adds only the detail relation.
                        if (search.SpanDetails)
                        {
                            qry.AddSpan(EntityRelations.viewPrintReceipt_viewPrintReceiptDetail);
                        }

                        if (search.SpanTenders)
                        {
                            qry.AddSpan(EntityRelations.viewPrintReceipt_viewPrintReceiptTender);
                        }

                        // The manager's GetEntity is used here because this overload returns a
                        // single receipt rather than a list.
                        return manager.GetEntity<viewPrintReceipt>(qry, strategy);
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
        /// The list version of the DTO lookup, where TransactionId filters only when it is
        /// positive. For example, a DTO with TransactionId 0 and both span flags set queries every
        /// receipt, with details and tenders spanned.
        /// </summary>
        public EntityList<viewPrintReceipt> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned as is when the connection check fails, the DTO type is wrong or an
            // exception occurs, so an empty list also stands for a failed search.
            EntityList<viewPrintReceipt> retVal = new EntityList<viewPrintReceipt>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // A null DTO fails this check as well, so it falls through to the empty list
                // without any log entry.
                if (searchParams is viewPrintReceiptSearchDTO)
                {
                    try
                    {
                        RdbQuery qry = new RdbQuery(typeof(viewPrintReceipt));
                        viewPrintReceiptSearchDTO search = searchParams as viewPrintReceiptSearchDTO;

                        if (search.TransactionId > 0)
                        {
                            qry.AddClause(viewPrintReceiptDataRow.IdEntityColumn, EntityQueryOp.EQ, search.TransactionId);
                        }

                        if (search.SpanDetails)
                        {
                            qry.AddSpan(EntityRelations.viewPrintReceipt_viewPrintReceiptDetail);
                        }

                        if (search.SpanTenders)
                        {
                            qry.AddSpan(EntityRelations.viewPrintReceipt_viewPrintReceiptTender);
                        }

                        return PmUtilities.GetEntities<viewPrintReceipt>(manager, qry, strategy);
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
        /// Runs the caller's query unchanged, so any spans must already be on the query because
        /// none are added here.
        /// </summary>
        public EntityList<viewPrintReceipt> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPrintReceipt> retVal = new EntityList<viewPrintReceipt>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetEntities<viewPrintReceipt>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }

        /// <summary>
        /// Paged form of ToEntityList, where PmUtilities.GetPages takes its paging settings from
        /// the PagedRdbQuery itself.
        /// </summary>
        public EntityList<viewPrintReceipt> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPrintReceipt> retVal = new EntityList<viewPrintReceipt>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                return PmUtilities.GetPages<viewPrintReceipt>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retVal;
        }
    }
}
