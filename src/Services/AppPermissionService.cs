/*
 * Reads AppPermission rows through a caller-supplied PersistenceManager. Each method builds an
 * RdbQuery, or takes one from the caller, and runs it through PmUtilities or the manager itself.
 * Any exception is caught and sent to the logger rather than thrown. List methods answer with an
 * empty EntityList when there is no connection or a query fails, and the Id lookups answer with
 * null. The service keeps no state, so the manager, logger, query strategy and logging level must
 * be passed on every call.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class AppPermissionService : IPersistenceService<AppPermission>, IDisposable
    {
        /// <summary>
        /// Does nothing, because the class holds no fields or resources to release.
        /// </summary>
        public void Dispose()
        {

        }
        /// <summary>
        /// Filters on the company code alone and returns every matching permission. When the
        /// connection check fails, this method logs nothing itself and falls through to the empty
        /// list at the end. A caller therefore sees the same result for "not connected" and "no
        /// rows".
        /// </summary>
        public EntityList<AppPermission> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery q = new RdbQuery(typeof(AppPermission));
                    q.AddClause(AppPermissionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<AppPermission>(manager, q, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // The detail text records the requested company code, then the exception message
                // and stack trace on separate lines, so a failing call for company 42 logs
                // "CompanyCode: 42" first.
                logger.LogException(ex, "", "", "", loggingLevel, true, "AppPermissionService.GetByCompanyCode HeadOffice 2.5", string.Format("CompanyCode: {0} ,\r\nException:{1} ,\r\nStack Trace:{2}", companyCode, ex.Message, ex.StackTrace));
            }
            // Reached both after a caught exception and when the connection check returned false.
            return new EntityList<AppPermission>();
        }

        /// <summary>
        /// Only an AppPermissionSearchDTO produces a query, and CompanyCode is its only filter. Any
        /// other DTO type, or null, skips the block and returns the empty list without logging.
        /// </summary>
        public EntityList<AppPermission> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<AppPermission> list = new EntityList<AppPermission>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is AppPermissionSearchDTO)
                {
                    try
                    {
                        AppPermissionSearchDTO searchParamsType = searchParams as AppPermissionSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(AppPermission));
                        q.AddClause(AppPermissionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParamsType.CompanyCode);
                        return PmUtilities.GetEntities<AppPermission>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // This inner handler covers building and running the query, and the outer
                        // handler below catches anything thrown outside it. Both include the DTO's
                        // DisplayName in the log text.
                        logger.LogException(ex, "", "", "", loggingLevel, true, "AppPermissionService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "AppPermissionService.SearchBy HeadOffice 2.5", "Permission: " + searchParams.DisplayName + " ,\r\nException:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return list;
        }

        /// <summary>
        /// Runs the caller's query unchanged, so every filter, ordering or limit must already be on
        /// the query.
        /// </summary>
        public EntityList<AppPermission> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<AppPermission> list = new EntityList<AppPermission>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetEntities<AppPermission>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "AppPermissionService.ToEntityList HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace);
            }
            return list;
        }


        /// <summary>
        /// This overload takes the concrete LoggingService rather than the interface. It queries
        /// through manager.GetEntity directly, and unlike the other methods it logs a disconnected
        /// manager at info level. It returns null when disconnected or when the query throws. The
        /// optional final string is forwarded as the last argument of LogException.
        /// </summary>
        public AppPermission GetById(PersistenceManager manager, long id, LoggingService logger, QueryStrategy strategy, string loggingLevel, string clickUpApiKey = "")
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery q = new RdbQuery(typeof(AppPermission));
                q.AddClause(AppPermissionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<AppPermission>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel, true, "AppPermissionService.GetById HeadOffice 2.5", "Exception:" + ex.Message + " ,\r\nStack Trace:" + ex.StackTrace, clickUpApiKey);
                return null;
            }
        }
        /// <summary>
        /// Uses the same Id filter as the overload above but fetches through PmUtilities.GetEntity.
        /// It logs only the exception object, with empty source, message and stack-trace arguments.
        /// The result is null when not connected or on failure.
        /// </summary>
        public AppPermission GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(AppPermission));
                    query.AddClause(AppPermissionDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<AppPermission>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Hands the paged query to PmUtilities.GetPages without the extra argument that
        /// CashDrawerCountService passes.
        /// </summary>
        public EntityList<AppPermission> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<AppPermission>();
            }
            try
            {
                return PmUtilities.GetPages<AppPermission>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a caught exception; the disconnected case returns earlier.
            return new EntityList<AppPermission>();
        }
    }
}
