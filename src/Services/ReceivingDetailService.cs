/*
 * Reads ReceivingDetail entities through a PersistenceManager. It builds RdbQuery objects filtered
 * on company code, id, one or more parent receiving ids, or the fields of a search DTO, then runs
 * them through PmUtilities or the manager. Each query method first calls PmUtilities.IsConnected;
 * when that fails, the method logs an info message and returns early. Exceptions from building or
 * running a query are logged and swallowed rather than rethrown. The value returned on failure
 * differs by method: some return null and others an empty EntityList, so callers need to handle
 * both. The service keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class ReceivingDetailService : IPersistenceService<ReceivingDetail>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release and disposing it has no effect.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Returns the rows whose company code equals companyCode. The failure results are mixed:
        /// null when the connection check fails, but an empty list when the query throws.
        /// </summary>
        public EntityList<ReceivingDetail> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                // Repeats the connection test on the manager itself. If it reads false here, no
                // query runs and control falls through to the empty list below.
                if (manager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(ReceivingDetail));

                    rdbQuery.AddClause(ReceivingDetailDataRow.CompanyCodeEntityColumn,
                        EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<ReceivingDetail>(manager, rdbQuery, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return new EntityList<ReceivingDetail>();
        }

        /// <summary>
        /// Looks up one detail by its Id column. It returns null when not connected or when
        /// building or running the query throws.
        /// </summary>
        public ReceivingDetail GetById(PersistenceManager manager, long Id,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var rdbQuery = new RdbQuery(typeof(ReceivingDetail));

                rdbQuery.AddClause(ReceivingDetailDataRow.IdEntityColumn,
                    EntityQueryOp.EQ, Id);            

                return manager.GetEntity<ReceivingDetail>(rdbQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Filters on ReceivingId, so the result is every detail line of one receiving. A lost
        /// connection gives an empty list, while an exception gives null.
        /// </summary>
        public EntityList<ReceivingDetail> GetByParentId(PersistenceManager manager, long Id,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReceivingDetail>();
            }

            try
            {
                var rdbQuery = new RdbQuery(typeof(ReceivingDetail));

                rdbQuery.AddClause(ReceivingDetailDataRow.ReceivingIdEntityColumn,
                    EntityQueryOp.EQ, Id);

                return PmUtilities.GetEntities<ReceivingDetail>(manager, rdbQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Only a ReceivingDetailSearchDTO is acted on. Any other DTO type, or null, fails the is
        /// test, and the empty results list is returned without querying.
        /// </summary>
        public EntityList<ReceivingDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceivingDetail> results = new EntityList<ReceivingDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                if (searchParams is ReceivingDetailSearchDTO)
                {
                    // This catch and the outer one both only log, so any failure ends at the
                    // return of the empty results list below.
                    try
                    {
                        var dto = searchParams as ReceivingDetailSearchDTO;
                        var query = new RdbQuery(typeof(ReceivingDetail));

                        // A code of zero or less adds no company filter. For example, CompanyCode
                        // 0 with ProductId 5 applies only the product filter, across every
                        // company.
                        if (dto.CompanyCode > 0)
                            query.AddClause(ReceivingDetailDataRow.CompanyCodeEntityColumn,
                                EntityQueryOp.EQ, dto.CompanyCode);

                        if (dto.ProductId > 0)
                        {
                            // only return receiving details whose product vendor belongs to the product
                            var rdbSubquery1 = query.AddSubquery(EntityRelations.ProductVendor_ReceivingDetail);
                            // The clause applies to the ProductVendor side of the relation. This
                            // restricts results to details tied to a product vendor whose
                            // ProductId equals dto.ProductId.
                            rdbSubquery1.AddClause(ProductVendorDataRow.ProductIdEntityColumn,
                                EntityQueryOp.EQ, dto.ProductId);
                        }

                        return PmUtilities.GetEntities<ReceivingDetail>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Runs a query the caller has already built. It returns an empty list when not connected
        /// or when the query throws.
        /// </summary>
        public EntityList<ReceivingDetail> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceivingDetail> results = new EntityList<ReceivingDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return results;
            }

            try
            {
                return PmUtilities.GetEntities<ReceivingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }

            return results;
        }

        /// <summary>
        /// Fetches the details of several receivings in one query by matching ReceivingId against
        /// recIds with the In operator. A lost connection and an exception both give an empty list.
        /// </summary>
        public EntityList<ReceivingDetail> GetByParentIds(PersistenceManager manager, List<long> recIds,
            ILoggingService logger, QueryStrategy queryStrategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReceivingDetail>();
            }

            try
            {
                var rdbQuery = new RdbQuery(typeof(ReceivingDetail));

                rdbQuery.AddClause(ReceivingDetailDataRow.ReceivingIdEntityColumn,
                    EntityQueryOp.In, recIds);

                return PmUtilities.GetEntities<ReceivingDetail>(manager, rdbQuery, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return new EntityList<ReceivingDetail>();
            }
        }

        /// <summary>
        /// Delegates a PagedRdbQuery to PmUtilities.GetPages. It returns an empty list when not
        /// connected or when paging throws.
        /// </summary>
        public EntityList<ReceivingDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReceivingDetail>();
            }
            try
            {
                return PmUtilities.GetPages<ReceivingDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, this one passes loggingLevel along with
                // the exception.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ReceivingDetail>();
        }
    }
}
