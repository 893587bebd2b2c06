/*
 * Queries viewArAudit entities through an IdeaBlade PersistenceManager: by company, by Id, by a
 * batched list of customer ids, by customer and timestamp range, by optional filters from a search
 * DTO, or by a caller-built plain or paged query. Most methods check PmUtilities.IsConnected first
 * and return null or an empty list when it fails. GetByCustomerCodeList and its private helper do
 * not make that check. Errors are caught, logged through the supplied logger and turned into an
 * empty list or null, depending on the method. The customer-list lookup splits its input and
 * merges the results the private retrieve helper returns for each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewArAuditService : IPersistenceService<viewArAudit>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every row for one company code. The value is used as given, even when it is zero
        /// or negative.
        /// </summary>
        public EntityList<viewArAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewArAudit>();
                }

                // manager.IsConnected is read again after PmUtilities.IsConnected has passed. If
                // it is false here, the method falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewArAudit));
                    query.AddClause(viewArAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<viewArAudit>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewArAudit>();
        }

        /// <summary>
        /// Splits idList into batches of 50 ids so that no single IN clause carries more than 50
        /// values. For example, 120 ids run as queries of 50, 50 and 20. The caller's list is
        /// left unchanged.
        /// </summary>
        public EntityList<viewArAudit> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // aus gathers the batches in order and is returned even if it was only partly filled
            // when a later step threw.
            EntityList<viewArAudit> aus = new EntityList<viewArAudit>();

            try
            {
                int max = 50;
                // A null idList makes ToList throw here. The exception is logged and the
                // still-empty aus is returned.
                idList = idList.ToList();
                // The loop runs only while more than 50 ids remain, so exactly 100 ids go as two
                // batches of 50. Zero ids skip the loop and still reach the final call with an
                // empty list.
                while (idList.Count > max)
                {
                    var subList = idList.Take(max).ToList();
                    idList.RemoveRange(0, max);
                    aus.AddRange(this.GetByCustomerCodeList_retrieve(manager, subList, logger, strategy, exCoreInfo));
                }

                //finish off
                aus.AddRange(this.GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // This overload logs with exCoreInfo instead of a logging level, unlike the other
                // methods here.
                logger.LogException(ex, exCoreInfo);
            }

            return aus;
        }
        /// <summary>
        /// Runs one query whose CustomerId column must be in idList. On an exception the error is
        /// logged and aus stays the new empty list, so a failed batch adds nothing while the
        /// remaining batches still run.
        /// </summary>
        private EntityList<viewArAudit> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewArAudit> aus = new EntityList<viewArAudit>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewArAudit));
                query.AddClause(viewArAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.In, idList);

                aus = PmUtilities.GetEntities<viewArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return aus;
        }

        /// <summary>
        /// Builds a query from a viewArAuditSearchDTO. Any other searchParams type, or null,
        /// returns an empty list without querying.
        /// </summary>
        public EntityList<viewArAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewArAudit> logsList = new EntityList<viewArAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return logsList;
            }

            try
            {
                if (searchParams is viewArAuditSearchDTO)
                {
                    try
                    {
                        int cnt = 0;

                        viewArAuditSearchDTO searchParam = searchParams as viewArAuditSearchDTO;

                        RdbQuery query = new RdbQuery(typeof(viewArAudit));
                        // The company clause is always added, even for a CompanyCode of zero,
                        // while the filters below apply only to positive or present values.
                        query.AddClause(viewArAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParam.CompanyCode);

                        if (searchParam.CustomerId > 0)
                        {
                            query.AddClause(viewArAuditDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, searchParam.CustomerId);
                            cnt++;
                        }
                        if (searchParam.Id > 0)
                        {
                            query.AddClause(viewArAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, searchParam.Id);
                            cnt++;
                        }

                        // The CreateDate bounds are independent: GE for the start and LE for the
                        // end. A DTO with only a start value therefore matches every row from that
                        // moment on.
                        if (searchParam.CreateDate_start.HasValue)
                        {
                            query.AddClause(viewArAuditDataRow.CreateDateEntityColumn, EntityQueryOp.GE, searchParam.CreateDate_start);
                        }
                        if (searchParam.CreateDate_end.HasValue)
                        {
                            query.AddClause(viewArAuditDataRow.CreateDateEntityColumn, EntityQueryOp.LE, searchParam.CreateDate_end);
                        }
                        // CustomerCode filters a different column from CustomerId. When both are
                        // positive, both clauses are added.
                        if (searchParam.CustomerCode > 0)
                        {
                            query.AddClause(viewArAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, searchParam.CustomerCode);
                        }

                        if (cnt > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<viewArAudit>(manager, query, strategy);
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

            return logsList;
        }

        /// <summary>
        /// Runs a caller-built query and returns its rows. It returns an empty list when not
        /// connected or on error.
        /// </summary>
        public EntityList<viewArAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewArAudit>();
            }

            try
            {
                return PmUtilities.GetEntities<viewArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewArAudit>();
        }

        /// <summary>
        /// Filters by company, compares the CustomerCode column with the customerId argument, and
        /// limits LocalTimeStamp to the dateStart–dateEnd range. Unlike the not-connected path, an
        /// exception here returns null rather than an empty list, so callers must handle both.
        /// </summary>
        public EntityList<viewArAudit> GetByCustomerIdDateRange(PersistenceManager manager, long companyCode, long customerId, DateTime dateStart, DateTime dateEnd, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewArAudit>();
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewArAudit));
                query.AddClause(viewArAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(viewArAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerId);
                // Between receives its two bounds as a two-element object array, start first.
                query.AddClause(viewArAuditDataRow.LocalTimeStampEntityColumn, EntityQueryOp.Between, new object[] { dateStart, dateEnd });

                return PmUtilities.GetEntities<viewArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Returns one row by Id through PmUtilities.GetEntity. When not connected it returns null
        /// without logging its own "not connected" message, and errors also give null.
        /// </summary>
        public viewArAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewArAudit));
                    query.AddClause(viewArAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<viewArAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Delegates a PagedRdbQuery to PmUtilities.GetPages. Not connected or a failure gives an
        /// empty list instead of null.
        /// </summary>
        public EntityList<viewArAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewArAudit>();
            }
            try
            {
                return PmUtilities.GetPages<viewArAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewArAudit>();
        }
    }
}
