/*
 * Reads viewQuickBooksReceiving entities through a caller-supplied PersistenceManager and keeps no
 * state of its own. Only SearchBy checks the connection, reading manager.IsConnected directly and
 * returning an empty list when it is false. GetById, ToEntityList and ToEntityListPaged go
 * straight to their queries and rely on catch blocks instead. Every caught exception is logged and
 * replaced by null or an empty list. Search filters come from a viewQuickBooksReceivingSearchDTO
 * and bound two date columns independently of each other.
 */
using System;
using System.ServiceModel;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence.Rdb;
using System.Security.Cryptography;

namespace EntityServices.Services
{
    public class viewQuickBooksReceivingService : IPersistenceService<viewQuickBooksReceiving>
    {
        /// <summary>
        /// Empty because the class holds no fields or resources.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Has no connection test, so a disconnected manager surfaces as an exception from the
        /// query. That exception is caught, logged, and turned into the null at the end.
        /// </summary>
        public viewQuickBooksReceiving GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery qry = new RdbQuery(typeof(viewQuickBooksReceiving));
                // Equality on the Id column, resolved by GetEntity to one entity.
                qry.AddClause(viewQuickBooksReceivingDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewQuickBooksReceiving>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                 false, "", "", "", "",
                 "GetById", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingService.cs", 31);
            }
            return null;
        }
        public EntityList<viewQuickBooksReceiving> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceiving>();
            // Reads the manager's own IsConnected property rather than going through a helper.
            // When it is false, the method logs and returns the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }
            else
            {
                try
                {
                    // Any other DTO type, or null, skips the query and falls through to return the
                    // empty list without logging anything.
                    if (searchParams is viewQuickBooksReceivingSearchDTO)
                    {
                        try
                        {
                            RdbQuery qry = new RdbQuery(typeof(viewQuickBooksReceiving));
                            var SearchParams = searchParams as viewQuickBooksReceivingSearchDTO;
                            if (SearchParams.CompanyCode > 0)
                            {
                            }
                            // Inclusive bounds on ReceiveDateTime, and each is added only when
                            // set. A start alone gives ReceiveDateTime >= start with no upper
                            // limit.
                            if (SearchParams.DateRangeStart.HasValue)
                                qry.AddClause(viewQuickBooksReceivingDataRow.ReceiveDateTimeEntityColumn, EntityQueryOp.GE, SearchParams.DateRangeStart);
                            if (SearchParams.DateRangeEnd.HasValue)
                                qry.AddClause(viewQuickBooksReceivingDataRow.ReceiveDateTimeEntityColumn, EntityQueryOp.LE, SearchParams.DateRangeEnd);
                            // A second range on a different column, InvoiceNumModifyDate. Setting
                            // DateRangeStart and invoiceNumModifyDate_End together puts
                            // ReceiveDateTime >= start and InvoiceNumModifyDate <= end into the
                            // same query.
                            if (SearchParams.InvoiceNumModifyDate_Start.HasValue)
                                qry.AddClause(viewQuickBooksReceivingDataRow.InvoiceNumModifyDateEntityColumn, EntityQueryOp.GE, SearchParams.InvoiceNumModifyDate_Start);
                            if (SearchParams.invoiceNumModifyDate_End.HasValue)
                                qry.AddClause(viewQuickBooksReceivingDataRow.InvoiceNumModifyDateEntityColumn, EntityQueryOp.LE, SearchParams.invoiceNumModifyDate_End);
                            // Passes the built query and the constant 1 to
                            // PmUtilities.GetEntities. With no date fields set, the query has no
                            // clauses.
                            return PmUtilities.GetEntities<viewQuickBooksReceiving>(manager, qry, strategy, 1);
                        }
                        catch (Exception ex)
                        {
                            // Logs a build or run failure, then falls through to return ret.
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                     false, "", "", "", "",
                     "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingService.cs", 86);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                    false, "", "", "", "",
                    "SearchBy", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingService.cs", 92);
                }
                // Always the empty list created at the top, because ret is never filled on any
                // path.
                return ret;
            }
        }

        /// <summary>
        /// Runs the caller's query as given, with no connection check. Exceptions are logged and
        /// the empty list is returned.
        /// </summary>
        public EntityList<viewQuickBooksReceiving> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceiving>();
            try
            {
                return PmUtilities.GetEntities<viewQuickBooksReceiving>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                 false, "", "", "", "",
                 "ToEntityList", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingService.cs", 107);
            }
            return ret;
        }

        public EntityList<viewQuickBooksReceiving> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewQuickBooksReceiving>();
            try
            {
                // Hands the paged query and int.MaxValue to PmUtilities.GetPages. A failure yields
                // the empty list below.
                return PmUtilities.GetPages<viewQuickBooksReceiving>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,
                 false, "", "", "", "",
                 "ToEntityListPaged", "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewQuickBooksReceivingService.cs", 122);
            }
            return ret;
        }
    }
}
