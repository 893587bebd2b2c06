/*
 * Reads product cost change audit rows from the view through an IdeaBlade PersistenceManager in
 * one of three ways: all rows for one company code, rows matching whichever criteria a
 * ProductCostChangeAuditSearchDTO carries, or rows for a query the caller built. Each reading
 * method builds or receives an RdbQuery over viewProductCostChangeAudit and hands it to
 * PmUtilities.GetEntities. Exceptions raised while querying are logged to the supplied
 * ILoggingService, and the caller then gets an empty EntityList. The class has no fields, so the
 * manager, logger, strategy and logging level must be passed to every call.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class viewProductCostChangeAuditService : IPersistenceService<viewProductCostChangeAudit>, IDisposable
    {
        #region Get records

        public EntityList<viewProductCostChangeAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Queries only while the manager reports itself connected; a disconnected manager
                // falls through to the empty list at the end without any log entry.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewProductCostChangeAudit));
                    // Company code is compared by equality as given, so 0 is queried as a real
                    // value here, whereas SearchBy treats 0 as no filter.
                    query.AddClause(viewProductCostChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewProductCostChangeAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the connection test, building or running the query, including a
                // null manager, are logged here, and the method then returns a new empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductCostChangeAudit>();
        }

        #endregion

        #region Search records

        public EntityList<viewProductCostChangeAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var file = new EntityList<viewProductCostChangeAudit>();
            // This check sits outside the try, so a null manager throws to the caller, while a
            // disconnected one is logged at info level and yields the empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return file;
            }
            try
            {
                // Any other IDataTransmissionObject type, or null, fails this test and produces
                // the empty list without a log entry.
                if (searchParams is DTO.ProductCostChangeAuditSearchDTO)
                {
                    try
                    {
                        var clauseCount = 0;
                        var sdto = (searchParams as DTO.ProductCostChangeAuditSearchDTO);
                        var query = new RdbQuery(typeof(viewProductCostChangeAudit));

                        // Numeric criteria of zero or less count as not given and add no clause;
                        // the same rule holds for Id and ProductId below.
                        if (sdto.CompanyCode > 0)
                        {
                            query.AddClause(viewProductCostChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sdto.CompanyCode);
                            clauseCount++;
                        }

                        if (sdto.Id > 0)
                        {
                            query.AddClause(viewProductCostChangeAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, sdto.Id);
                            clauseCount++;
                        }

                        if (sdto.ProductId > 0)
                        {
                            query.AddClause(viewProductCostChangeAuditDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, sdto.ProductId);
                            clauseCount++;
                        }

                        // Dates take one of three forms: both set gives one Between clause on
                        // CreateDate, only StartDate gives CreateDate >= start, only EndDate gives
                        // CreateDate <= end, and neither adds nothing.
                        if (sdto.StartDate.HasValue && sdto.EndDate.HasValue)
                        {
                            query.AddClause(viewProductCostChangeAuditDataRow.CreateDateEntityColumn, EntityQueryOp.Between, new object[] { sdto.StartDate, sdto.EndDate });
                            clauseCount++;
                        }
                        else
                        {
                            if (sdto.StartDate.HasValue)
                            {
                                query.AddClause(viewProductCostChangeAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, sdto.StartDate);
                                clauseCount++;
                            }

                            if (sdto.EndDate.HasValue)
                            {
                                query.AddClause(viewProductCostChangeAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, sdto.EndDate);
                                clauseCount++;
                            }
                        }

                        if (clauseCount > 2)
                            query.AddOperator(EntityBooleanOp.And);

                        return PmUtilities.GetEntities<viewProductCostChangeAudit>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Inner handler covers query building and retrieval, the outer one covers
                        // the type test; both log and fall through to the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return file;
        }

        #endregion

        #region Entity List Methods

        public EntityList<viewProductCostChangeAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewProductCostChangeAudit>();
            // Runs the caller's query without checking IsConnected first; an exception is logged
            // and the initial empty list is returned.
            try
            {
                list = PmUtilities.GetEntities<viewProductCostChangeAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return list;
            }
            return list;
        }

        public viewProductCostChangeAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<viewProductCostChangeAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return new EntityList<viewProductCostChangeAudit>();
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose() { }

        #endregion
    }
}
