/*
 * Reads PrinterType entities through a PersistenceManager supplied by the caller, mirroring the
 * PrinterLayout service method for method. Lookups by id, type name or search object become
 * RdbQuery objects that go to GetEntities or GetPages from PmUtilities, or to manager.GetEntity
 * for single rows. Methods other than ToEntityListAsync call IsConnected first and return an empty
 * list or null when it fails. Exceptions are logged at the caller's loggingLevel and turned into
 * an empty list or null.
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
    /// Keeps no fields; everything a query needs arrives as parameters, so the constructor and
    /// Dispose are empty.
    /// </summary>
    public class PrinterTypeService : IPersistenceService<RT2_5.Models.PrinterType>, IDisposable
    {

        public PrinterTypeService()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The query built here carries no clauses, so the result is whatever GetEntities returns
        /// for PrinterType under the strategy given.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterType> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<RT2_5.Models.PrinterType>();
                }

                // Re-reads manager.IsConnected after the helper check; if false here, the method
                // falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterType));

                    return GetEntities<RT2_5.Models.PrinterType>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<RT2_5.Models.PrinterType>();
        }

        /// <summary>
        /// Only a PrinterTypeSearchDTO produces a query; any other object or null returns the empty
        /// list created above.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterType>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                if (searchParams is EntityServices.DTO.PrinterTypeSearchDTO)
                {
                    try
                    {
                        var search = searchParams as EntityServices.DTO.PrinterTypeSearchDTO;
                        var query = new RdbQuery(typeof(RT2_5.Models.PrinterType));
                        // The search's DisplayName is matched against the TypeName column; null,
                        // empty or whitespace-only values add no clause.
                        if (!string.IsNullOrWhiteSpace(search.DisplayName)) { query.AddClause(PrinterTypeDataRow.TypeNameEntityColumn, EntityQueryOp.EQ, search.DisplayName); }
                        // IncludeLayouts adds the PrinterType_PrinterLayout relation as a span, so
                        // related PrinterLayout rows are requested together with each type, not
                        // loaded separately.
                        if (search.IncludeLayouts) query.AddSpan(EntityRelations.PrinterType_PrinterLayout);
                        return GetEntities<RT2_5.Models.PrinterType>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // An exception inside the search block is logged here and does not reach
                        // the outer catch; either way the empty list is returned.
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
        /// Runs a query the caller built, unchanged; failures are logged and give an empty list.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterType>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetEntities<RT2_5.Models.PrinterType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Calls Connect directly if the manager is disconnected; a failed Connect is logged and
        /// the request is still issued.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                try { manager.Connect(); } catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }

            // A new Guid is created for each call and passed to GetEntitiesAsync as the request
            // token; Guid.Empty is returned if that call throws synchronously.
            var listToken = await Task.Run(() =>
            {
                var token = Guid.NewGuid();
                try
                {
                    manager.GetEntitiesAsync<RT2_5.Models.PrinterType>(query, strategy, token);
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
        /// Matches IdEntityColumn to itemNum and asks manager.GetEntity for one entity; null when
        /// not connected or after a logged exception.
        /// </summary>
        public RT2_5.Models.PrinterType GetById(PersistenceManager manager, long itemNum, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterType));
                    query.AddClause(PrinterTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                    return manager.GetEntity<RT2_5.Models.PrinterType>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Uses the same TypeName column that PrinterLayoutService.GetByPrinterTypeName filters on
        /// through its subquery, but returns the single PrinterType from manager.GetEntity instead
        /// of a list.
        /// </summary>
        public RT2_5.Models.PrinterType GetByTypeName(PersistenceManager manager, string typeName, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                    var query = new RdbQuery(typeof(RT2_5.Models.PrinterType));
                    query.AddClause(PrinterTypeDataRow.TypeNameEntityColumn, EntityQueryOp.EQ, typeName);
                    return manager.GetEntity<RT2_5.Models.PrinterType>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Pages through results with GetPages using the caller's PagedRdbQuery; same connection
        /// guard and logging as ToEntityList.
        /// </summary>
        public EntityList<RT2_5.Models.PrinterType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.PrinterType>();
            if (!IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return GetPages<RT2_5.Models.PrinterType>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }
    }
}
