/*
 * Reads TransferDefective entities through an IdeaBlade PersistenceManager in four ways: by
 * company code, by id, by a TransferDefectiveSearchDTO, or by a plain or paged query the caller
 * builds. GetByCompanyCode, SearchBy and GetById add the TransferDefective_TransferDefectiveItem
 * span, so the related item entities are fetched together with each parent by the same query. Each
 * query method checks the manager with PmUtilities.IsConnected, and when that fails it logs an
 * info message and returns null or an empty list. Exceptions are logged with the method name,
 * message and stack trace, then replaced by null or an empty list. The class has no fields and
 * Dispose is empty.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    public class TransferDefectiveService : IPersistenceService<TransferDefective>
    {
        public void Dispose()
        {

        }

        // gets the entities together with their child items from the database
        public EntityList<TransferDefective> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection check sits inside the try here, so an exception raised by it is
            // logged with the company code instead of reaching the caller.
            try
            {
                // check if manager is null or reject
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransferDefective>();
                }

                // A false reading here skips the query and falls through to the empty list after
                // the catch.
                if (manager.IsConnected)
                {
                    // The company filter and the item span go on the same query, so only that
                    // company's records are loaded, each with its items.
                    var query = new RdbQuery(typeof(TransferDefective));

                    // add company code as filter
                    query.AddClause(TransferDefectiveDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    // add related entity from the query
                    query.AddSpan(EntityRelations.TransferDefective_TransferDefectiveItem);

                    return PmUtilities.GetEntities<TransferDefective>(manager, query, strategy);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"TransferDefectiveService.GetByCompanyCode HeadOffice 2.5", $"CompanyCode: {companyCode} ,\r\nException:{ex.Message} ,\r\nStack Trace:{ex.StackTrace}");
            }
            return new EntityList<TransferDefective>();
        }

        /// <summary>
        /// Only CompanyCode from the DTO becomes a filter, and it is applied even when zero. For
        /// example, CompanyCode 0 queries for company 0, not for all companies. A null or non-DTO
        /// searchParams returns the empty list without logging.
        /// </summary>
        public EntityList<TransferDefective> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransferDefective> retVal = new EntityList<TransferDefective>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            try
            {
                if (searchParams is TransferDefectiveSearchDTO)
                {
                    try
                    {
                        TransferDefectiveSearchDTO _search = searchParams as TransferDefectiveSearchDTO;

                        var query = new RdbQuery(typeof(TransferDefective));

                        // add company code as filter
                        query.AddClause(TransferDefectiveDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, _search.CompanyCode);

                        // add related entity from the query
                        query.AddSpan(EntityRelations.TransferDefective_TransferDefectiveItem);

                        // The result is assigned rather than returned, so a failure leaves the
                        // empty retVal in place.
                        retVal = PmUtilities.GetEntities<TransferDefective>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The log text puts the DTO's DisplayName under the label "Permission".
                        // The outer catch below writes the same message.
                        logger.LogException(ex, "", "", "", loggingLevel, true, $"TransferDefectiveService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"TransferDefectiveService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }

            return retVal;
        }

        /// <summary>
        /// Runs the caller's query unchanged and adds no span, so the items are spanned in only if
        /// the caller's query already includes that span.
        /// </summary>
        public EntityList<TransferDefective> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransferDefective> retVal = new EntityList<TransferDefective>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetEntities<TransferDefective>(manager, query, strategy);
            }
            catch(Exception ex)
            {
                // The log holds the exception message and stack trace but not the query text. A
                // failure leaves the initial empty list as the result.
                logger.LogException(ex, "", "", "", loggingLevel, true, $"TransferDefectiveService.ToEntityList HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);

            }
            return retVal;
        }

        /// <summary>
        /// Looks up one record by id with its items spanned in. It returns null when the manager is
        /// not connected or the query throws, and otherwise returns manager.GetEntity's result.
        /// </summary>
        public TransferDefective GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(TransferDefective));

                // add id as filter
                query.AddClause(TransferDefectiveDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                // add related entity from the query
                query.AddSpan(EntityRelations.TransferDefective_TransferDefectiveItem);

                return manager.GetEntity<TransferDefective>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, false, $"TransferDefectiveService.GetById HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);

            }
            return null;
        }

        /// <summary>
        /// Paged variant: PmUtilities.GetPages runs the PagedRdbQuery with no span added. Failures
        /// are logged and the empty list is returned.
        /// </summary>
        public EntityList<TransferDefective> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<TransferDefective> retVal = new EntityList<TransferDefective>();

            // check if manager is null or reject
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetPages<TransferDefective>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, $"TransferDefectiveService.ToEntityListPaged HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }

            return retVal;
        }

    }
}
