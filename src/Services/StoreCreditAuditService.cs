/*
 * Reads StoreCreditAudit entities through an IdeaBlade PersistenceManager, building RdbQuery
 * filters on company code, customer id, audit id and time stamp and running them through
 * PmUtilities with the caller's QueryStrategy. Most methods check the connection first, then catch
 * and log errors and return an empty EntityList or null. The customer-list lookup instead splits
 * its ids into batches of 50 for a private helper that rethrows, so one failed batch turns the
 * whole call into null. The date-range query also loads related Transaction, Customer, InvGroup
 * and Workstation entities along spans.
 */
namespace EntityServices.Services
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RT2_5.Models;
    using RT2_5.Models.Interfaces;
    using RT2_5.Models.Unmapped;
    using EntityServices.Interfaces;
    using EntityServices.Utilities;
    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using EntityServices.DTO;
    #endregion

    public partial class StoreCreditAuditService : IPersistenceService<StoreCreditAudit>
    {

        #region Dispose Methods

        public void Dispose()
        {
        }

        #endregion

        #region CRUD

        /// <summary>
        /// Queries the database for the Store Credit Audit entities of a company.
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <returns>Always returns a valid instance of EntityList&lt;StoreCreditAudit&gt;</returns>
        public EntityList<StoreCreditAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            // The connection check sits inside the try, so an exception raised by it is logged,
            // and the method still returns an empty list.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<StoreCreditAudit>();
                }

                if (manager.IsConnected)
                {
                    // Create query
                    var query = new RdbQuery(typeof(StoreCreditAudit));
                    // Only audits whose company code equals companyCode are selected; no other
                    // filter is applied.
                    query.AddClause(StoreCreditAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<StoreCreditAudit>(manager, query, strategy, 1);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex,  string.Empty, string.Empty,  string.Empty, loggingLevel);
            }

            return new EntityList<StoreCreditAudit>();
        }
        /// <summary>
        /// Gathers audits for many customer ids by running one In query per batch and appending
        /// each batch's results to retList in order. No connection check is made here, and failure
        /// is reported as null instead of an empty list.
        /// </summary>
        public EntityList<StoreCreditAudit> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var retList = new EntityList<StoreCreditAudit>();
            try
            {
 
                // Caps how many ids go into a single In clause.
                var bundleSize = 50;
                idList = new List<long>(idList);
                // For 120 ids, the loop sends ids 0 to 49, then ids 50 to 99, and exits with 20
                // left for the final call. Exactly 50 ids skip the loop and go out as one batch.
                while (idList.Count > bundleSize)
                {
                    var idListPortion = idList.Take(bundleSize).ToList();
                    // This removes ids from a local copy, so the caller's own list is left intact.
                    idList.RemoveRange(0, bundleSize);
                    retList.AddRange(GetByCustomerCodeList_retrieve(manager, idListPortion, logger, strategy, exCoreInfo));
                }
                // The remainder, at most 50 ids, is sent in a last call. An empty list still
                // reaches the helper once, with an empty In clause.
                retList.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // A null idList fails on the copy and a failed batch is passed on; both land here and
                // give null, so a partial list is never taken for the whole one.
                logger.LogException(ex, exCoreInfo);
                return null;
            }

            return retList;
        }
        /// <summary>
        /// Runs one batch as a single query with an In clause on the customer id column.
        /// </summary>
        private EntityList<StoreCreditAudit> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var retList = new EntityList<StoreCreditAudit>();
            try
            {
                var query = new RdbQuery(typeof(StoreCreditAudit));
                query.AddClause(StoreCreditAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.In, idList);
                retList = PmUtilities.GetEntities<StoreCreditAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                // A failing batch is logged and passed on, so the combined result is never partial.
                logger.LogException(ex, exCoreInfo);
                throw;
            }
            return retList;
        }
        public EntityList<StoreCreditAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resultList = new EntityList<StoreCreditAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultList;
            }

            // This service supports a DTO searchParams with a minimum of CompanyCode property
            try
            {
                // A null searchParams, or a DTO of another type, fails this test, and the empty
                // list comes back.
                if (searchParams is StoreCreditAuditSearchDTO)
                {

                    try
                    {
            				int SearchParamCount = 0; 
            				var temp = searchParams as StoreCreditAuditSearchDTO;
            				var query = new RdbQuery(typeof(StoreCreditAudit));
//FILTER fields
            				query.AddClause(StoreCreditAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, temp.CompanyCode);
            				
            				// CompanyCode is always applied, even when it is zero, while
            				// CustomerId and Id join only when above zero. For example,
            				// CompanyCode 5, CustomerId 0 and Id 12 select audit 12 within company
            				// 5.
            				if(temp.CustomerId > 0)
            				{
            					query.AddClause(StoreCreditAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, temp.CustomerId);
            					SearchParamCount = SearchParamCount + 1;
            				}
            				if(temp.Id > 0)
            				{
            					query.AddClause(StoreCreditAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, temp.Id);
            					SearchParamCount = SearchParamCount + 1;
            				}

            				if (SearchParamCount > 2)
            				{
            					query.AddOperator(EntityBooleanOp.And); // Append an 'AND' to next clause being added
            				}

            				return PmUtilities.GetEntities<StoreCreditAudit>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Errors from building or running the query are logged here and fall to
                        // the final return of the empty list.
                        logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches whatever escapes the inner handler, for example an exception raised by
                // the logging call inside it.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return resultList;
        }

        /// <summary>
        /// Executes the given query and returns a list of StoreCreditAudit objects.
        /// </summary>
        /// <param name="manager">Persistence Manager.</param>
        /// <param name="logger">LoggingService</param>
        /// <param name="query">The query to execute.</param>
        /// <returns>Always returns a valid instance of </returns>
        public EntityList<StoreCreditAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            // Runs a caller-built query. The empty list made here is returned when the manager is
            // disconnected or the fetch throws.
            var entityList = new EntityList<StoreCreditAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<StoreCreditAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
            }

            return entityList;
        }
        /// <summary>
        /// Returns one customer's audits within one company whose time stamps fall in the range
        /// from dateStart to dateEnd, expressed as a Between clause.
        /// </summary>
        public EntityList<StoreCreditAudit> GetByCustomerIdDateRange(PersistenceManager manager, long companyCode, long customerId, DateTime dateStart, DateTime dateEnd, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager gives an empty list, but an exception gives null, so callers
            // must handle both outcomes.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<StoreCreditAudit>();
            }

            try
            {
                // Create query
                var query = new RdbQuery(typeof(StoreCreditAudit));
                query.AddClause(StoreCreditAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(StoreCreditAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, customerId);
                query.AddClause(StoreCreditAuditDataRow.TimeStampEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                // Spans make the same fetch also bring in the related Transaction, Customer,
                // InvGroup and Workstation entities along these relations.
                query.AddSpan(EntityRelations.Transaction_StoreCreditAudit);
                query.AddSpan(EntityRelations.Customer_StoreCreditAudit);
                query.AddSpan(EntityRelations.InvGroup_StoreCreditAudit);
                query.AddSpan(EntityRelations.Workstation_StoreCreditAudit);
                return PmUtilities.GetEntities<StoreCreditAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex,  string.Empty,  string.Empty,  string.Empty, loggingLevel);
                // Unlike the disconnected case above, a failure here returns null.
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Fetches one audit by its Id column. Null comes back when the manager is disconnected or
        /// the lookup throws.
        /// </summary>
        public StoreCreditAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(StoreCreditAudit));
                    query.AddClause(StoreCreditAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<StoreCreditAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Paging comes from the PagedRdbQuery and is applied by PmUtilities.GetPages. Both
        /// disconnection and errors yield a new empty list.
        /// </summary>
        public EntityList<StoreCreditAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<StoreCreditAudit>();
            }
            try
            {
                return PmUtilities.GetPages<StoreCreditAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // The exception is logged and dropped here, and the caller receives the empty list
                // below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<StoreCreditAudit>();
        }
    }
}
