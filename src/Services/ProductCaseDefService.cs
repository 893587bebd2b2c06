/*
 * Reads ProductCaseDef rows through a PersistenceManager handed in on every call. The by-key
 * lookups and the DTO search build an RdbQuery here, while the list and paged reads run a query
 * the caller built. Each method first asks PmUtilities.IsConnected; if that fails it logs and
 * returns null or an empty list without querying. Exceptions from the query are logged and
 * swallowed, so a caller gets the same null or empty list for no connection, a failed query and no
 * match, and only the log tells them apart.
 */
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;

namespace EntityServices.Services
{
    public class ProductCaseDefService : IPersistenceService<ProductCaseDef>, IDisposable
    {
        /// <summary>
        /// Nothing is released here: the class holds no fields, and the manager and logger it is
        /// given belong to the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches the Id column with an equality clause and fetches through manager.GetEntity
        /// under the caller's QueryStrategy; a disconnected manager or a thrown exception both give
        /// null.
        /// </summary>
        public ProductCaseDef GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.ProductCaseDef));
                query.AddClause(ProductCaseDefDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<RT2_5.Models.ProductCaseDef>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        /// <summary>
        /// Same steps as GetById, but the equality clause is on CaseProductId, and what GetEntity
        /// yields for that query is returned.
        /// </summary>
        public ProductCaseDef GetByCaseProductId(PersistenceManager manager, long caseProductId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.ProductCaseDef));
                query.AddClause(ProductCaseDefDataRow.CaseProductIdEntityColumn, EntityQueryOp.EQ, caseProductId);
                return manager.GetEntity<RT2_5.Models.ProductCaseDef>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                return null;
            }
        }

        public EntityList<ProductCaseDef> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so every exit, including no connection and an unmatched DTO type,
            // returns an empty list rather than null.
            EntityList<ProductCaseDef> procOutput = new EntityList<ProductCaseDef>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }

            try
            {
                // A DTO of any other type, or a null searchParams, fails the is test; no query
                // runs and the empty list is returned.
                if (searchParams is EntityServices.DTO.ProductCaseDefSearchDTO)
                {
                    try
                    {
                        var query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.ProductCaseDef));

                        var searchParam = searchParams as EntityServices.DTO.ProductCaseDefSearchDTO;

                        // Each filter is added only for a value above zero, so 0 or a negative
                        // leaves that column unfiltered; CompanyCode 7, CaseProductId 0 and
                        // UnitProductId 42 give clauses on CompanyCode and UnitProductId only, and
                        // all three at 0 add no clause.
                        if (searchParam.CompanyCode > 0)
                        {
                            query.AddClause(ProductCaseDefDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParam.CompanyCode);
                        }
                        if (searchParam.CaseProductId > 0)
                        {
                            query.AddClause(ProductCaseDefDataRow.CaseProductIdEntityColumn, EntityQueryOp.EQ, searchParam.CaseProductId);
                        }
                        if (searchParam.UnitProductId > 0)
                        {
                            query.AddClause(ProductCaseDefDataRow.UnitProductIdEntityColumn, EntityQueryOp.EQ, searchParam.UnitProductId);
                        }

                        // The assignment is the last step, so if building or running the query
                        // throws, the inner catch logs it and procOutput stays the empty list.
                        procOutput = PmUtilities.GetEntities<RT2_5.Models.ProductCaseDef>(manager, query, strategy, 1);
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
        /// Runs the caller's query unchanged through PmUtilities.GetEntities, so every clause comes
        /// from the caller.
        /// </summary>
        public EntityList<ProductCaseDef> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductCaseDef> procOutput = new EntityList<ProductCaseDef>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }

            try
            {
                procOutput = PmUtilities.GetEntities<RT2_5.Models.ProductCaseDef>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return procOutput;
        }

        public EntityList<ProductCaseDef> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery query,
                    QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ProductCaseDef> procOutput = new EntityList<ProductCaseDef>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return procOutput;
            }

            try
            {
                // GetPages receives int.MaxValue as its last argument, where the GetEntities calls
                // in this class pass 1.
                procOutput = PmUtilities.GetPages<RT2_5.Models.ProductCaseDef>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return procOutput;
        }
    }
}
