/*
 * Looks up viewLineItemCustomer rows through a PersistenceManager: by company code, by line-item
 * customer code (singly, from a list, or from a search DTO), or from a plain or paged query the
 * caller builds. Most public methods first ask Utilities.PmUtilities.IsConnected. They then build
 * an RdbQuery with EQ or In clauses and run it through PmUtilities.GetEntities,
 * PmUtilities.GetPages or manager.GetEntity. Exceptions are logged through the ILoggingService
 * argument rather than thrown. The list methods then return an empty list, while GetById and
 * GetByCustomerCodeList return null. The class has no fields, so calls can come in any order.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using RT2_5.Models;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields; every method works only from the manager, query inputs and logger it is
    /// given.
    /// </summary>
    public class viewLineItemCustomerService : IPersistenceService<RT2_5.Models.viewLineItemCustomer>, IDisposable
    {

        /// <summary>
        /// Empty because the class keeps no resources; disposing it does not touch any manager
        /// passed to its methods.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the rows whose company code equals companyCode. A disconnected manager or any
        /// exception gives an empty list, never null.
        /// </summary>
        public EntityList<viewLineItemCustomer> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            try
            {
                if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewLineItemCustomer>();
                }


                // The manager's own IsConnected flag is checked after the helper; if it is false,
                // control falls through to the empty list at the end.
                if (manager.IsConnected)
                {

                    RdbQuery query = new RdbQuery(typeof(viewLineItemCustomer));
                    query.AddClause(viewLineItemCustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return Utilities.PmUtilities.GetEntities<viewLineItemCustomer>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Logs with empty context strings and false as the last argument, then continues
                // to the empty list below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return new EntityList<viewLineItemCustomer>();
        }

        /// <summary>
        /// The id argument is matched against LineItemCustomerCode, not a separate Id column. Null
        /// comes back both when the manager is not connected and when the query throws, so the
        /// return value alone does not tell these cases apart.
        /// </summary>
        public viewLineItemCustomer GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewLineItemCustomer));
                    query.AddClause(viewLineItemCustomerDataRow.LineItemCustomerCodeEntityColumn, EntityQueryOp.EQ, id);

                    // Unlike the list methods, this calls GetEntity on the manager directly, with
                    // the caller's strategy, instead of going through PmUtilities.
                    return manager.GetEntity<viewLineItemCustomer>(query, strategy);
                }
                return null;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        /// <summary>
        /// Runs the customer-code lookup in batches of 50 and joins the results, leaving the
        /// caller's list unchanged: 120 codes go out as 50, 50 and 20. A null list or a failed
        /// batch is caught and logged, and null is returned.
        /// </summary>
        public EntityList<viewLineItemCustomer> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<viewLineItemCustomer> response = new EntityList<viewLineItemCustomer>();
            try
            {
                int chunkSize = 50;
                // ToList copies the list, so the RemoveRange calls below shrink only the copy. A
                // null idList throws here, and the catch returns null.
                idList = idList.ToList();

                // The test is strictly greater, so exactly 50 codes skip the loop. With 100 codes
                // the loop runs once and leaves the last 50 for the call after it.
                while (idList.Count > chunkSize)
                {
                    List<long> idBatch = idList.Take(chunkSize).ToList();

                    // Removing the batch from the front of the copy is what moves the loop
                    // forward; without it the count never drops.
                    idList.RemoveRange(0, chunkSize);

                    response.AddRange(GetByCustomerCodeList_retrieve(manager, idBatch, logger, strategy, exCoreInfo));
                }

                // Runs once after the loop even when no codes remain, for example for an empty
                // input list.
                response.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Also reached when a batch helper rethrows. Rows gathered from earlier batches
                // are then discarded along with the partial response.
                logger.LogException(ex, exCoreInfo);
                return null;
            }
            return response;
        }

        /// <summary>
        /// Queries one batch with an In clause. A failing batch is logged and passed on to the
        /// caller, which then stops and returns null.
        /// </summary>
        private EntityList<viewLineItemCustomer> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<viewLineItemCustomer> response = new EntityList<viewLineItemCustomer>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewLineItemCustomer));
                // The whole batch goes into one In clause, and GetByCustomerCodeList keeps each
                // batch to at most 50 values.
                query.AddClause(viewLineItemCustomerDataRow.LineItemCustomerCodeEntityColumn, EntityQueryOp.In, idList);


                response = Utilities.PmUtilities.GetEntities<viewLineItemCustomer>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                throw;
            }
            return response;
        }
        /// <summary>
        /// Filters by transaction id and customer code from a viewLineItemCustomerSearchDTO. Each
        /// clause is added only when its value is above zero, and both can be added to the same
        /// query.
        /// </summary>
        public EntityList<viewLineItemCustomer> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLineItemCustomer> response = new EntityList<viewLineItemCustomer>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                // A null searchParams or any other DTO type fails this test, and the empty
                // response is returned.
                if (searchParams is DTO.viewLineItemCustomerSearchDTO)
                {
                    try
                    {
                        int filtersChosen = 0;
                        DTO.viewLineItemCustomerSearchDTO castedParam = searchParams as DTO.viewLineItemCustomerSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(viewLineItemCustomer));
                        // When neither value is above zero, the query runs with no clauses at all.
                        if (castedParam.TransactionId > 0) { query.AddClause(viewLineItemCustomerDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, castedParam.TransactionId); filtersChosen += 1; }
                        if (castedParam.CustomerCode > 0) { query.AddClause(viewLineItemCustomerDataRow.LineItemCustomerCodeEntityColumn, EntityQueryOp.EQ, castedParam.CustomerCode); filtersChosen += 1; }
                      

                        return Utilities.PmUtilities.GetEntities<viewLineItemCustomer>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs and leaves the outer try normally, so control
                        // reaches the empty response at the end.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }

        /// <summary>
        /// Runs a query the caller has already built; the only filtering is whatever clauses that
        /// query holds.
        /// </summary>
        public EntityList<viewLineItemCustomer> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLineItemCustomer> response = new EntityList<viewLineItemCustomer>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                return Utilities.PmUtilities.GetEntities<viewLineItemCustomer>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }

        /// <summary>
        /// Works like ToEntityList, but reads a PagedRdbQuery through GetPages with int.MaxValue as
        /// its last argument.
        /// </summary>
        public EntityList<viewLineItemCustomer> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLineItemCustomer> response = new EntityList<viewLineItemCustomer>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                return Utilities.PmUtilities.GetPages<viewLineItemCustomer>(manager, paged, strategy, int.MaxValue);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }
    }
}
