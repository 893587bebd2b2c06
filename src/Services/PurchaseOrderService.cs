/*
 * Reads PurchaseOrder entities through an IdeaBlade PersistenceManager in several ways: by company
 * code, by search DTO, by Id, by a query the caller builds, by page, or asynchronously under a
 * request Guid. Each method except ToEntityListAsync first calls PmUtilities.IsConnected. If that
 * check fails, it logs an info message and returns without querying. Queries are built here from
 * RdbQuery clauses and spans, and PmUtilities.GetEntities, GetPages or the manager itself runs
 * them. Exceptions are caught, logged with the method's name and turned into an empty list, null
 * or Guid.Empty, so an empty result can mean no matches, no connection or a logged failure.
 */
using System;
using System.Threading.Tasks;
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;

namespace EntityServices.Services
{
    public class PurchaseOrderService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.PurchaseOrder>, IDisposable
    {
        /// <summary>
        /// Dispose does no work: the class has no fields, and the PersistenceManager passed into
        /// each call is never disposed here.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Returns the PurchaseOrders whose company code equals companyCode, with no related
        /// entities spanned in; both a failed connection check and an exception give a new empty
        /// list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.PurchaseOrder> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<PurchaseOrder>();
                }
                // The manager's own IsConnected is checked after the PmUtilities check; if it is
                // false, control leaves the try and reaches the empty list at the end.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.PurchaseOrder));
                    query.AddClause(PurchaseOrderDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<RT2_5.Models.PurchaseOrder>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The last argument names the method, so log entries from the different catch
                // blocks can be told apart.
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            return new EntityList<PurchaseOrder>();
        }

        /// <summary>
        /// Only a PurchaseOrderSearchDTO produces a query; any other IDataTransmissionObject, or
        /// null (for which the is test is false), falls through to the empty list.
        /// </summary>
        public EntityList<PurchaseOrder> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PurchaseOrder> entityList = new EntityList<PurchaseOrder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is PurchaseOrderSearchDTO)
                {
                    try
                    {
                        PurchaseOrderSearchDTO myParams = searchParams as PurchaseOrderSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(RT2_5.Models.PurchaseOrder));
                        // Company code is always a filter, but season and PO number are added only
                        // when they hold non-whitespace text, so a SeasonCode of "  " matches
                        // every season within that company.
                        query.AddClause(PurchaseOrderDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, myParams.CompanyCode);

                        if (!string.IsNullOrWhiteSpace(myParams.SeasonCode))
                        {
                            query.AddClause(PurchaseOrderDataRow.SeasonCodeEntityColumn, EntityQueryOp.EQ, myParams.SeasonCode);
                        }

                        if (!string.IsNullOrWhiteSpace(myParams.PONumber))
                        {
                            query.AddClause(PurchaseOrderDataRow.PONumberEntityColumn, EntityQueryOp.EQ, myParams.PONumber);
                        }

                        // The span asks the same fetch to load each order's PurchaseOrderDetail
                        // rows along with it.
                        query.AddSpan(RT2_5.Models.EntityRelations.PurchaseOrder_PurchaseOrderDetail);

                        return PmUtilities.GetEntities<RT2_5.Models.PurchaseOrder>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // This catch covers building and running the query; the outer catch covers
                        // only the type test and the cast.
                        logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
            }
            return entityList;
        }

        /// <summary>
        /// Runs a query the caller has built, unchanged, so the caller decides its clauses and
        /// spans; only the connection check and the exception handling are added here.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.PurchaseOrder> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            EntityList<PurchaseOrder> entityList = new EntityList<PurchaseOrder>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return PmUtilities.GetEntities<RT2_5.Models.PurchaseOrder>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }
            return entityList;
        }

        /// <summary>
        /// Task.Run moves the start of the fetch off the calling thread. No PmUtilities.IsConnected
        /// check runs here, so a call on a disconnected manager goes straight to GetEntitiesAsync.
        /// </summary>
        public async Task<System.Guid> ToEntityListAsync(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                // This approach allows us to return the UID immediately. We can then use this UID to set the query result handler, which 
                // passes the data obtained by this Async GetEntities back to us with the UID so we know which
                // request the results belong to. 
                System.Guid uid = Guid.NewGuid();
                try
                {
                    // uid goes along as the request token; this method neither waits for nor
                    // returns the entities themselves.
                    manager.GetEntitiesAsync<RT2_5.Models.PurchaseOrder>(query, strategy, uid);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "ToEntityListAsync");
                    // Guid.Empty tells the caller the fetch never started, so no result will
                    // arrive for it.
                    return System.Guid.Empty;
                }
                return uid;
            });
        }

        /// <summary>
        /// Looks up one PurchaseOrder by Id. The four spans make the same fetch load its invoices,
        /// store-quantity audits, details and comments. A failed connection check or an exception
        /// returns null.
        /// </summary>
        public RT2_5.Models.PurchaseOrder GetById(PersistenceManager manager, long itemNum, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
           try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.PurchaseOrder));
                    query.AddClause(PurchaseOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                    query.AddSpan(RT2_5.Models.EntityRelations.PurchaseOrder_POInvoice);
                    query.AddSpan(RT2_5.Models.EntityRelations.PurchaseOrder_InvStoreQtyAudit);
                    query.AddSpan(RT2_5.Models.EntityRelations.PurchaseOrder_PurchaseOrderDetail);
                    query.AddSpan(RT2_5.Models.EntityRelations.PurchaseOrder_Comment);
                    return manager.GetEntity<RT2_5.Models.PurchaseOrder>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetById");
            }
            return null;
        }

        /// <summary>
        /// Hands the PagedRdbQuery to PmUtilities.GetPages without the extra count argument that
        /// ReceiptTenderService passes. Its exception log uses the shorter LogException overload,
        /// so no method name is recorded.
        /// </summary>
        public EntityList<PurchaseOrder> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<PurchaseOrder>();
            }
            try
            {
                return PmUtilities.GetPages<PurchaseOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<PurchaseOrder>();
        }
    }
}
