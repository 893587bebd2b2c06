/*
 * Turns caller-supplied filters into RdbQuery objects over TillAdjust and runs them through
 * PmUtilities against the PersistenceManager passed in on each call. The class holds no fields, so
 * the manager, logger, query strategy and logging level arrive with every call and nothing carries
 * over between calls. Each method checks the connection first, then builds its own query or
 * forwards the caller's. The list-returning paths give back a fresh empty EntityList both when
 * disconnected and after a logged exception, so callers cannot tell "no rows" from "failed" by the
 * result alone.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Reads till adjustments from the store database. Every lookup logs problems and returns an
    /// empty list or null rather than throwing.
    /// </summary>
    public class TillAdjustService : IPersistenceService<TillAdjust>
    {


        /// <summary>
        /// There is nothing to release: the class has no fields, and the manager comes in as a
        /// parameter and is never disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks up one TillAdjust by its Id column. When the connection check fails this returns
        /// null without the info message the other methods log. An exception is logged and also
        /// ends in null, so callers must treat null as either "not found" or "failed".
        /// </summary>
        public TillAdjust GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(TillAdjust));
                    query.AddClause(TillAdjustDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<TillAdjust>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                // Only the exception and the logging level carry information here; the other three
                // arguments are left empty, as in every catch in this class.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Get till adjustments by date range, optionally filtered by workstation.
        /// Filters by TimeStamp within date range.
        /// </summary>
        public EntityList<TillAdjust> GetByDateRangeFilterByWorkstationAndStatus(PersistenceManager manager, string dateStart, string dateEnd,
            List<long> workstationsIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // This check sits inside the try, so an exception from the connection test itself
                // is logged and answered with an empty list.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TillAdjust>();
                }

                // The manager is re-checked directly; if it reports false here, control falls
                // through to the empty list at the end.
                if (manager.IsConnected)
                {
                    RdbQuery q = new RdbQuery(typeof(TillAdjust));
                    // Both bounds are inclusive (GE and LE) and are passed as the strings
                    // received, with no parsing or validation in this method.
                    q.AddClause(TillAdjustDataRow.TimeStampEntityColumn, EntityQueryOp.GE, dateStart);
                    q.AddClause(TillAdjustDataRow.TimeStampEntityColumn, EntityQueryOp.LE, dateEnd);


                    // An empty workstation list means no workstation filter: ids [4, 9] add
                    // WorkstationId In (4, 9), while [] keeps adjustments from every workstation
                    // in the range. A null list makes Count() throw ArgumentNullException, which
                    // the catch below logs before the method returns an empty list.
                    if (workstationsIds.Count() > 0)
                    {
                        q.AddClause(TillAdjustDataRow.WorkstationIdEntityColumn, EntityQueryOp.In, workstationsIds);
                    }
                    
                    return PmUtilities.GetEntities<TillAdjust>(manager, q, strategy);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<TillAdjust>();
        }

        public EntityList<TillAdjust> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // tList is returned unchanged whenever no query runs: disconnected, wrong DTO type, or
            // an exception.
            EntityList<TillAdjust> tList = new EntityList<TillAdjust>();

            // Unlike GetById, this check sits outside the try, so an exception thrown by the
            // connection test propagates to the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tList;
            }

            try
            {
                // Any other DTO type, or null, fails this test and yields the empty list with no
                // log entry.
                if (searchParams is TillAdjustSearchDTO)
                {
                    try
                    {
                        RdbQuery q = new RdbQuery(typeof(TillAdjust));
                        TillAdjustSearchDTO s = searchParams as TillAdjustSearchDTO;


                        // Each filter is applied only when its value is above zero, so 0 means
                        // "any". CompanyCode 2 with every other field 0 produces a single
                        // CompanyCode = 2 clause, and an all-zero DTO adds no clause at all.
                        if (s.CompanyCode > 0) { q.AddClause(TillAdjustDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode); }
                        if (s.InvGroupId > 0) { q.AddClause(TillAdjustDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, s.InvGroupId); }
                        if (s.WorkstationId > 0) { q.AddClause(TillAdjustDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, s.WorkstationId); }
                        if (s.EmployeeId > 0) { q.AddClause(TillAdjustDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, s.EmployeeId); }
                        if (s.ApprovedById > 0) { q.AddClause(TillAdjustDataRow.ApprovedByIdEntityColumn, EntityQueryOp.EQ, s.ApprovedById); }

                        return PmUtilities.GetEntities<TillAdjust>(manager, q, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Failures while building or running the query land here and fall through
                        // to return the empty tList.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return tList;
        }

        /// <summary>
        /// Runs a query the caller already built, adding no clauses of its own; this method only
        /// guards the connection and catches exceptions.
        /// </summary>
        public EntityList<TillAdjust> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TillAdjust>();
            }
            try
            {
                return PmUtilities.GetEntities<TillAdjust>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TillAdjust>();
        }

        /// <summary>
        /// The PagedRdbQuery is forwarded unchanged to PmUtilities.GetPages, with the same
        /// connection guard and empty-list fallback as ToEntityList.
        /// </summary>
        public EntityList<TillAdjust> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TillAdjust>();
            }
            try
            {
                return PmUtilities.GetPages<TillAdjust>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TillAdjust>();
        }
    }
}
