/*
 * Reads schedule reminder entities through an IdeaBlade PersistenceManager, by id, by a search DTO
 * of optional filters, or by a query the caller built, either plain or paged. Every method calls
 * PmUtilities.IsConnected first. When the manager is not connected, the method logs that and
 * returns null or an empty list. Other errors are logged and swallowed, so to callers a failure
 * looks the same as finding no match.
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
    public class RtScheduleReminderService : IPersistenceService<RtScheduleReminder>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Finds one reminder by id with no relations spanned. Returns null when the manager is not
        /// connected or an exception is caught.
        /// </summary>
        public RtScheduleReminder GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {


            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            // The outer handler only sees exceptions raised outside the inner try, such as one
            // from the inner handler's own logging call.
            try
            {
                try
                {
                    var query = new RdbQuery(typeof(RtScheduleReminder));
                    query.AddClause(RtScheduleReminderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<RtScheduleReminder>(query, strategy);
                }
                catch (Exception exDTO)
                {
                    logger.LogException(exDTO, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return null;
        }

        /// <summary>
        /// Acts only on an RtScheduleReminderSearchDTO; other types, or null, give the empty list.
        /// Each set filter adds one clause. For example, CompanyCode 3 with RtScheduleApptId 10
        /// yields CompanyCode EQ 3 and RtScheduleApptId EQ 10, and every other column stays
        /// unfiltered.
        /// </summary>
        public EntityList<RtScheduleReminder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleReminder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {

                if (searchParams is RtScheduleReminderSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(RtScheduleReminder));
                        var dto = searchParams as RtScheduleReminderSearchDTO;
                        // Numeric filters count as set only when above zero, so 0 means the column
                        // is not filtered.
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(RtScheduleReminderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }
                        if (dto.Id > 0)
                        {
                            query.AddClause(RtScheduleReminderDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                        }
                        if (dto.RtScheduleApptId > 0)
                        {
                            query.AddClause(RtScheduleReminderDataRow.RtScheduleApptIdEntityColumn, EntityQueryOp.EQ, dto.RtScheduleApptId);
                        }
                        // This is an exact match on the TimeBeforeStartTicks column, not a range,
                        // and a value of 0 cannot be searched for because it is treated as unset.
                        if (dto.TimeBeforeTicksStart > 0)
                        {
                            query.AddClause(RtScheduleReminderDataRow.TimeBeforeStartTicksEntityColumn, EntityQueryOp.EQ, dto.TimeBeforeTicksStart);
                        }
                        // IsProcessed is tested against null rather than for truth, so a value of
                        // false is a real filter that selects only reminders whose IsProcessed is
                        // false.
                        if (dto.IsProcessed!=null)
                        {
                            query.AddClause(RtScheduleReminderDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);
                        }
                        return manager.GetEntities<RtScheduleReminder>(query, strategy, EffDateCriteria.Current);

                    }
                    catch (Exception exDTO)
                    {
                        logger.LogException(exDTO, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;

        }

        /// <summary>
        /// Runs the caller's query unchanged, adding no clauses or spans.
        /// </summary>
        public EntityList<RtScheduleReminder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleReminder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return manager.GetEntities<RtScheduleReminder>(query, strategy, EffDateCriteria.Current);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }

        /// <summary>
        /// Paging is handed to PmUtilities.GetPages; if it throws, the error is logged and the
        /// empty list is returned.
        /// </summary>
        public EntityList<RtScheduleReminder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleReminder>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return PmUtilities.GetPages<RtScheduleReminder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }
    }
}
