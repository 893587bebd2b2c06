/*
 * Reads Layout entities through a caller-supplied PersistenceManager, each method building or
 * taking an RdbQuery and passing it to PmUtilities or to the manager. Most methods first ask
 * PmUtilities.IsConnected whether the manager is usable, and log "not connected" and return an
 * empty list or null if it is not. Exceptions are logged through the caller's logger at the
 * caller's logging level and then swallowed. Callers therefore get an empty list or null both on
 * failure and when nothing matches. The methods use no instance fields, so the manager, logger and
 * strategy come in on every call.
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
    public partial class LayoutService : IPersistenceService<Layout>, IDisposable
    {
        #region Public Methods
        /// <summary>
        /// Dispose has an empty body, so wrapping the service in a using block releases nothing.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns every Layout whose CompanyCode equals companyCode; for example, companyCode 42
        /// becomes the single clause CompanyCode EQ 42.
        /// </summary>
        public EntityList<Layout> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // The connection check sits inside the try, so an exception thrown by the check
                // itself is logged and the method returns an empty list.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return new EntityList<Layout>(); }
                // If manager.IsConnected is false even though the helper reported a connection, no
                // query runs and control falls through to the empty list at the end.
                if (manager.IsConnected)
                {
                    var q = new RdbQuery(typeof(Layout));
                    q.AddClause(LayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<Layout>(manager, q, strategy, 1);
                }

            }
            catch (Exception e)
            {
                // The three text arguments are passed as empty strings, so the log holds only the
                // exception and level; the caller still gets an empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Layout>();
        }

        /// <summary>
        /// Returns an empty list, without logging, when searchParams is null or is not a
        /// LayoutSearchDTO, because the is test fails in both cases.
        /// </summary>
        public EntityList<Layout> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Layout> list = new EntityList<Layout>(); ;
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return list; }

            try
            {
                if (searchParams is LayoutSearchDTO)
                {
                    try
                    {
                        int conditionCount = 0;
                        var DTO = searchParams as LayoutSearchDTO;
                        var q = new RdbQuery(typeof(Layout));
                        // The company code clause is added unconditionally, so a search never
                        // spans companies.
                        q.AddClause(LayoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, DTO.CompanyCode);
                        conditionCount++;

                        // An EmployeeId of zero or less adds no employee filter; CompanyCode 42
                        // with EmployeeId 0 queries on company only, while EmployeeId 7 adds
                        // EmployeeId EQ 7.
                        if (DTO.EmployeeId > 0)
                        {
                            q.AddClause(LayoutDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, DTO.EmployeeId);
                            conditionCount++;
                        }

                        if (conditionCount > 2) q.AddOperator(EntityBooleanOp.And);
                        return PmUtilities.GetEntities<Layout>(manager, q, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // A failure while building or running the query is logged here, and the
                        // method then returns the empty list created at its start.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Runs the caller's query as given, with no connection check first; any exception from
        /// PmUtilities is logged and an empty list comes back.
        /// </summary>
        public EntityList<Layout> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Layout> ent = new EntityList<Layout>();
            try
            {
                return PmUtilities.GetEntities<Layout>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return ent;
        }

        /// <summary>
        /// Looks up the Layout with the given Id through manager.GetEntity rather than PmUtilities,
        /// and returns null when the manager is disconnected or an exception is caught.
        /// </summary>
        public Layout GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }
                if (manager.IsConnected)
                {
                    var q = new RdbQuery(typeof(Layout));
                    q.AddClause(LayoutDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<Layout>(q, strategy);
                }

            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }


        #endregion        

        /// <summary>
        /// The connection check is outside the try, so an exception from IsConnected or LogInfo
        /// reaches the caller; only the GetPages call is guarded.
        /// </summary>
        public EntityList<Layout> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Layout>();
            }
            try
            {
                return PmUtilities.GetPages<Layout>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Layout>();
        }
    }
}
