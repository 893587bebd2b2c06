/*
 * Reads PrinterLayout entities through a PersistenceManager supplied by the caller. Each method
 * builds an RdbQuery (by id, printer type id, printer type name or search object) and passes it to
 * GetEntities or GetPages from the statically imported PmUtilities, or to manager.GetEntity for a
 * single row. Every method except ToEntityListAsync first calls IsConnected and returns an empty
 * list or null when it fails, logging at the caller's loggingLevel. Exceptions are logged through
 * logger.LogException and not rethrown, so callers get an empty list or null instead of an error.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Messaging;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data.Common;
using System.Threading.Tasks;
using System.Timers;
using static EntityServices.Utilities.PmUtilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Keeps no fields; the manager, logger, query strategy and logging level reach each method as
    /// parameters, which is why the constructor and Dispose have nothing to do.
    /// </summary>
    public class PrinterLayoutService : IPersistenceService<RT2_5.Models.PrinterLayout>, IDisposable
    {

        public PrinterLayoutService()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Builds an RdbQuery for PrinterLayout that carries no clauses, so it fetches whatever
        /// GetEntities returns for the type under the given strategy.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<RT2_5.Models.PrinterLayout>();
                }

                // Reads manager.IsConnected again after the IsConnected helper; if it is false
                // here, control skips the query and reaches the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterLayout));

                    return GetEntities<RT2_5.Models.PrinterLayout>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building or running the query are logged with empty context
                // strings and not rethrown; the method then returns a new empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<RT2_5.Models.PrinterLayout>();
        }

        /// <summary>
        /// Only a PrinterLayoutSearchDTO produces a query; any other IDataTransmissionObject, or
        /// null (for which the is test is false), skips the block and returns the empty list
        /// created here.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterLayout>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                if (searchParams is EntityServices.DTO.PrinterLayoutSearchDTO)
                {
                    try
                    {
                        var search = searchParams as EntityServices.DTO.PrinterLayoutSearchDTO;
                        var query = new RdbQuery(typeof(RT2_5.Models.PrinterLayout));
                        // Id and ReportDefinitionId filter only when positive, so 0 or a negative
                        // value means no filter on that column; with Id 5 and ReportDefinitionId
                        // 12 the query gets two EQ clauses, and with neither set it gets none.
                        if (search.Id > 0) { query.AddClause(PrinterLayoutDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id); }
                        if (search.ReportDefinitionId > 0) { query.AddClause(PrinterLayoutDataRow.ReportDefinitionIdEntityColumn, EntityQueryOp.EQ, search.ReportDefinitionId); }
                        return GetEntities<RT2_5.Models.PrinterLayout>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the search block is logged here and does not reach
                        // the outer catch; both paths then return the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Runs a query the caller has already built, with no clauses added here; a failure is
        /// logged and turns into an empty list.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterLayout>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetEntities<RT2_5.Models.PrinterLayout>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Unlike the other methods, this one does not use the IsConnected helper: it calls Connect
        /// directly when the manager is disconnected, and a failed Connect is logged while the
        /// method carries on to issue the request.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                try { manager.Connect(); } catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }

            // A new Guid is created for each call and passed to GetEntitiesAsync as the request
            // token. The call's result is not awaited here, so a returned token means only that
            // the request was issued without throwing synchronously. Guid.Empty is returned when
            // the call throws.
            var listToken = await Task.Run(() =>
            {
                var token = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<RT2_5.Models.PrinterLayout>(query, strategy, token);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }
                return token;
            });
            return listToken;

        }
        /// <summary>
        /// Adds one EQ clause matching IdEntityColumn to itemNum and hands the query to
        /// manager.GetEntity for a single entity; returns null when not connected or when an
        /// exception is logged.
        /// </summary>
        public RT2_5.Models.PrinterLayout GetById(PersistenceManager manager, long itemNum, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterLayout));
                    query.AddClause(PrinterLayoutDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                    return manager.GetEntity<RT2_5.Models.PrinterLayout>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Matches PrinterTypeIdEntityColumn against printerTypeId with no check on its value, so 0
        /// or a negative id still becomes an EQ clause.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> GetByPrinterTypeId(PersistenceManager manager, long printerTypeId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<RT2_5.Models.PrinterLayout>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterLayout));
                    query.AddClause(PrinterLayoutDataRow.PrinterTypeIdEntityColumn, EntityQueryOp.EQ, printerTypeId);
                    return GetEntities<RT2_5.Models.PrinterLayout>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<RT2_5.Models.PrinterLayout>();
        }

        /// <summary>
        /// Finds layouts by the name of their printer type rather than its id.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> GetByPrinterTypeName(PersistenceManager manager, string printerTypeName, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<RT2_5.Models.PrinterLayout>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterLayout));
                    // Results are ordered by layout Name ascending.
                    query.AddOrderBy(PrinterLayoutDataRow.NameEntityColumn, System.ComponentModel.ListSortDirection.Ascending);
                    // The subquery follows the PrinterType_PrinterLayout relation, so the TypeName
                    // clause on sub1 restricts the layouts to those whose related PrinterType has
                    // that name.
                    var sub1 = query.AddSubquery(RT2_5.Models.EntityRelations.PrinterType_PrinterLayout);
                    sub1.AddClause(PrinterTypeDataRow.TypeNameEntityColumn, EntityQueryOp.EQ, printerTypeName);
                    return GetEntities<RT2_5.Models.PrinterLayout>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<RT2_5.Models.PrinterLayout>();
        }


        /// <summary>
        /// Same guard-and-log pattern as ToEntityList, but the PagedRdbQuery is run through
        /// GetPages instead of GetEntities.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterLayout> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterLayout>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetPages<RT2_5.Models.PrinterLayout>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }
    }
}
