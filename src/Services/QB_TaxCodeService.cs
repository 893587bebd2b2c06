/*
 * Reads QB_TaxCode records through a persistence manager. GetById fetches one record, SearchBy
 * filters by company code, and ToEntityList and ToEntityListPaged run a query the caller built.
 * Each method first checks the connection with PmUtilities.IsConnected; when that fails it logs
 * and returns null or an empty list. Exceptions are logged and swallowed, so callers get null or
 * an empty list instead of an exception. The service keeps no state between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// Service layer for the qb_taxcode entity.
    /// Implements domain-specific persistence operations.
    /// </summary>
    /// <remarks>
    /// This service provides methods for retrieving and searching qb_taxcode entities,
    /// as well as retrieving entity lists based on various criteria. It works through the persistence manager.
    /// </remarks>
    public class QB_TaxCodeService : IPersistenceService<QB_TaxCode>
    {

        /// <summary>
        /// Nothing to release because the class declares no fields.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// The Id argument is matched against the TaxId column, so callers must pass a tax id. The
        /// strategy is handed unchanged to manager.GetEntity.
        /// </summary>
        public QB_TaxCode GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    var query = new RdbQuery(typeof(QB_TaxCode));
                    query.AddClause(QB_TaxCodeDataRow.TaxIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<QB_TaxCode>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    // Returning null here means a caller cannot tell a query failure from a tax
                    // code that does not exist.
                    return null;
                }
            }
        }

        public EntityList<QB_TaxCode> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_TaxCode>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            else
            {
                try
                {
                    // When searchParams is null or of another DTO type, no query runs and the
                    // empty list created above is returned.
                    if (searchParams is QB_TaxCodeSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(QB_TaxCode));
                            QB_TaxCodeSearchDTO dtoparams = searchParams as QB_TaxCodeSearchDTO;
                            //company
                            if (dtoparams.CompanyCode > 0)
                            {
                                // This clause is added only when CompanyCode is positive. With 0
                                // or a negative code the query has no clauses and returns every
                                // QB_TaxCode row.
                                query.AddClause(QB_TaxCodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dtoparams.CompanyCode);
                            }
                            // The returned list comes from PmUtilities.GetEntities, so the local
                            // result list is used only on the failure paths.
                            return PmUtilities.GetEntities<QB_TaxCode>(manager, query, strategy, 1);
                        }
                        catch (Exception ex)
                        {
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches what escapes the type check or the inner block. Execution then falls
                    // through to return the empty list.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
                return result;
            }
            }

        public EntityList<QB_TaxCode> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_TaxCode>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            else
            {
                try
                {
                    // The caller's query runs exactly as given, with no clauses added. It should
                    // therefore be built for typeof(QB_TaxCode) to match the generic type.
                    return PmUtilities.GetEntities<QB_TaxCode>(manager, query, strategy, 1);
}
                catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            return result;
        }

        public EntityList<QB_TaxCode> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_TaxCode>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            else
            {
                try
                {
                    // Paged queries go through PmUtilities.GetPages with int.MaxValue rather than
                    // through GetEntities, unlike ToEntityList.
                    return PmUtilities.GetPages<QB_TaxCode>(manager, query, strategy, int.MaxValue);
                }
                catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            return result;
        }
    }
}
