/*
 * Reads ProductCostChangeAudit rows by company, by Id, through a DTO of optional filters, or from
 * a query the caller builds, each time through the PersistenceManager passed in. Each method
 * checks PmUtilities.IsConnected before querying and logs exceptions instead of throwing. On no
 * connection or an exception, the list methods return an empty list and GetById returns null.
 * Lookups go through PmUtilities.GetEntity, GetEntities and GetPages rather than calling the
 * manager directly, and no state is kept between calls.
 */
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Lists cost-change audit records.
    /// </summary>
    public class ProductCostChangeAuditService : IPersistenceService<ProductCostChangeAudit>, IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the audit rows whose CompanyCode equals companyCode. The connection check here
        /// sits inside the try, so an exception from it is also logged. If the manager.IsConnected
        /// test below is false, control falls through to the empty list at the end.
        /// </summary>
        public EntityList<ProductCostChangeAudit> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ProductCostChangeAudit>();
                }
                if (manager.IsConnected)
                {
                    var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.ProductCostChangeAudit));
                    query.AddClause(ProductCostChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<RT2_5.Models.ProductCostChangeAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return new EntityList<ProductCostChangeAudit>();
        }

        public EntityList<RT2_5.Models.ProductCostChangeAudit> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductCostChangeAudit> procOutput = new EntityList<ProductCostChangeAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }
            try
            {
                // A DTO of any other type, or a null searchParams, fails this test, and the empty
                // list is returned without a query.
                if (searchParams is EntityServices.DTO.ProductCostChangeAuditSearchDTO)
                {
                    try
                    {
                        var i = 0;
                        var searchParam = searchParams as EntityServices.DTO.ProductCostChangeAuditSearchDTO;
                        var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.ProductCostChangeAudit));
                        // A CompanyCode of 0 leaves company unfiltered. i counts the clauses
                        // added under the conditions.
                        if (searchParam.CompanyCode > 0)
                        {
                            query.AddClause(ProductCostChangeAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParam.CompanyCode);
                            i = i + 1;
                        }
                        if (searchParam.Id > 0)
                        {
                            query.AddClause(ProductCostChangeAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, searchParam.Id);
                            i = i + 1;
                        }
                        if (searchParam.ProductId > 0)
                        {
                            query.AddClause(ProductCostChangeAuditDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchParam.ProductId);
                            i = i + 1;
                        }
                        // i reaches 3 only when all three filters were set, and only then is the
                        // And operator added; with CompanyCode 5, Id 0 and ProductId 9, i is 2 and
                        // no operator is added.
                        if (i > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        // If building or running the query throws, the inner catch logs it and
                        // procOutput stays the empty list.
                        procOutput =PmUtilities.GetEntities<RT2_5.Models.ProductCostChangeAudit>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return procOutput;
        }

        /// <summary>
        /// Runs a caller-built query unchanged through PmUtilities.GetEntities; no connection or an
        /// exception gives an empty list.
        /// </summary>
        public EntityList<ProductCostChangeAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductCostChangeAudit> procOutput = new EntityList<ProductCostChangeAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }

            try
            {
                procOutput = PmUtilities.GetEntities<ProductCostChangeAudit>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return procOutput;
        }

        /// <summary>
        /// This method logs no not-connected message of its own: when IsConnected is false it falls
        /// through to return null, as it does after a logged exception.
        /// </summary>
        public ProductCostChangeAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(ProductCostChangeAudit));
                    query.AddClause(ProductCostChangeAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ProductCostChangeAudit>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // LogException is called here without the trailing false that the list methods
                // pass.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<ProductCostChangeAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductCostChangeAudit>();
            }
            try
            {
                // GetPages is called with no argument after the strategy, unlike the GetEntities
                // calls that add 1.
                return PmUtilities.GetPages<ProductCostChangeAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductCostChangeAudit>();
        }
    }
}
