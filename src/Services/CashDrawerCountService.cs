/*
 * Looks up CashDrawerCount rows for a company, optionally narrowed by id, inventory group and
 * workstation. It also runs caller-built plain and paged queries. Every method checks the
 * connection through PmUtilities and catches exceptions into the logger. List methods fall back to
 * an empty EntityList, and GetById falls back to null. No fields are kept between calls.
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
    public class CashDrawerCountService : IPersistenceService<CashDrawerCount>, IDisposable
    {
        /// <summary>
        /// Implemented explicitly, so Dispose can be called only through an IDisposable reference,
        /// such as a using statement. It has nothing to release.
        /// </summary>
        void IDisposable.Dispose()
        {

        }
        /// <summary>
        /// Fetches through manager.GetEntity with the Id as the only filter. It returns null when
        /// not connected or when the query throws, and logs nothing itself in the disconnected
        /// case.
        /// </summary>
        public CashDrawerCount GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    RdbQuery q = new RdbQuery(typeof(CashDrawerCount));
                    q.AddClause(CashDrawerCountDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<CashDrawerCount>(q, strategy);
                }
            }
            catch (Exception ex)
            {
                // Empty strings fill the logger's source, message and stack-trace parameters, so
                // the requested Id is not part of what gets logged.
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Only a CashDrawerCountSearchDTO is searched; any other type or null returns the empty
        /// list. CompanyCode always filters, while Id, InvGroupid and WorkstationId add equality
        /// clauses only when they are greater than zero. For example, company 7 with InvGroupid 3
        /// and both other ids 0 gives CompanyCode = 7 AND InvGroupId = 3.
        /// </summary>
        public EntityList<CashDrawerCount> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CashDrawerCount> list = new EntityList<CashDrawerCount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is CashDrawerCountSearchDTO)
                {
                    try
                    {
                        CashDrawerCountSearchDTO searchParamsType = searchParams as CashDrawerCountSearchDTO;
                        RdbQuery q = new RdbQuery(typeof(CashDrawerCount));
                        q.AddClause(CashDrawerCountDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParamsType.CompanyCode);
                        if (searchParamsType.Id > 0) { q.AddClause(CashDrawerCountDataRow.IdEntityColumn, EntityQueryOp.EQ, searchParamsType.Id); }
                        if (searchParamsType.InvGroupid > 0) { q.AddClause(CashDrawerCountDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchParamsType.InvGroupid); }
                        if (searchParamsType.WorkstationId > 0) { q.AddClause(CashDrawerCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, searchParamsType.WorkstationId); }
                        return PmUtilities.GetEntities<CashDrawerCount>(manager, q, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                        logger.LogException(ex, source, message, stackTrace, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return list;
        }
        /// <summary>
        /// Runs the caller's query as given, returning the empty list when disconnected or on
        /// failure.
        /// </summary>
        public EntityList<CashDrawerCount> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CashDrawerCount> list = new EntityList<CashDrawerCount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetEntities<CashDrawerCount>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Passes int.MaxValue as a fourth argument to GetPages, which the paged methods of the
        /// other services in this folder omit.
        /// </summary>
        public EntityList<CashDrawerCount> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<CashDrawerCount> list = new EntityList<CashDrawerCount>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetPages<CashDrawerCount>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                string source = string.Empty, message = string.Empty, stackTrace = string.Empty;

                logger.LogException(ex, source, message, stackTrace, loggingLevel);
            }
            return list;
        }
    }
}
