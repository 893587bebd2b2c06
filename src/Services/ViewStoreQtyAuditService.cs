/*
 * Reads viewStoreQtyAudit rows through an IdeaBlade PersistenceManager that the caller supplies.
 * Rows can be fetched by company code, by Id, by a search DTO, or by a query the caller has
 * already built. Each method builds or takes an RdbQuery over the view and runs it either directly
 * on the manager or through PmUtilities. Any exception becomes a log entry, and the method then
 * returns an empty list or null. Nothing is kept between calls, so the methods can be called in
 * any order.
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
    /// Holds no fields: the manager and logger arrive with each call and stay owned by the caller,
    /// which is why Dispose has nothing to release.
    /// </summary>
    public class ViewStoreQtyAuditService : IPersistenceService<viewStoreQtyAudit>
    {
        public void Dispose()
        {
        }

        public EntityList<viewStoreQtyAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected, the method returns an empty list without
                // logging anything, while SearchBy and ToEntityListPaged log the disconnect.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewStoreQtyAudit));
                    query.AddClause(viewStoreQtyAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<viewStoreQtyAudit>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }
            // Reached both on disconnect and after a logged exception, so callers get an empty
            // list in either case and cannot tell it apart from a company with no rows.
            return new EntityList<viewStoreQtyAudit>();
        }

        public EntityList<viewStoreQtyAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreQtyAudit> vendorEntityList = new EntityList<viewStoreQtyAudit>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorEntityList;
            }

            try
            {
                // A DTO of any other type, or null, skips the query and falls through to the empty
                // list with no log entry.
                if (searchParams is EntityServices.DTO.ViewStoreQtyAuditSearchDTO)
                {
                    try
                    {
                        EntityServices.DTO.ViewStoreQtyAuditSearchDTO searchParamsDTO = searchParams as EntityServices.DTO.ViewStoreQtyAuditSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(viewStoreQtyAudit));
                        // Company, inventory group list and date window are applied on every
                        // search, whatever the DTO holds; StartDate and EndDate are both inclusive
                        // bounds on CreateDate.
                        query.AddClause(viewStoreQtyAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParamsDTO.CompanyCode);
                        query.AddClause(viewStoreQtyAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, searchParamsDTO.InvGroupIds);
                        query.AddClause(viewStoreQtyAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, searchParamsDTO.StartDate);
                        query.AddClause(viewStoreQtyAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, searchParamsDTO.EndDate);

                        // Id and SkuExtended are optional narrowing filters: an Id of 0 or less,
                        // or a SKU that is null, empty or only whitespace, adds no clause.
                        if (searchParamsDTO.Id > 0L)
                        {
                            query.AddClause(viewStoreQtyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, searchParamsDTO.Id);
                        }
                        if (!string.IsNullOrWhiteSpace(searchParamsDTO.SkuExtended))
                        {
                            query.AddClause(viewStoreQtyAuditDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, searchParamsDTO.SkuExtended);
                        }

                        return PmUtilities.GetEntities<viewStoreQtyAudit>(manager, query, strategy, retryCount: 1);
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged and execution falls through to return the empty
                        // list created at the top of the method.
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

        public EntityList<viewStoreQtyAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Starts as an empty list so that a logged exception still returns a usable list;
            // unlike the other methods, this one runs the caller's query without checking the
            // connection first.
            EntityList<viewStoreQtyAudit> returnVal = new EntityList<viewStoreQtyAudit>();

            try
            {
                returnVal = PmUtilities.GetEntities<viewStoreQtyAudit>(manager, query, strategy, retryCount: 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;
        }

        public viewStoreQtyAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Returns null both when PmUtilities.IsConnected reports no connection and when
                // the lookup throws, so callers must check the result for null.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewStoreQtyAudit));
                    query.AddClause(viewStoreQtyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewStoreQtyAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<viewStoreQtyAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Checks the connection before paging; when it is down, an info message is logged and
            // an empty list is returned without calling GetPages.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewStoreQtyAudit>();
            }
            try
            {
                return PmUtilities.GetPages<viewStoreQtyAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewStoreQtyAudit>();
        }
    }
}
