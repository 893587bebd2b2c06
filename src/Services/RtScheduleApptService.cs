/*
 * Reads schedule appointment entities through an IdeaBlade PersistenceManager, by id, by a search
 * DTO of optional filters, or by a query the caller built, either plain or paged. Each method
 * checks the manager with PmUtilities.IsConnected first. If that check fails, the method logs it
 * and returns null or an empty list without querying. Exceptions are caught and logged rather than
 * rethrown, so callers see an error the same way as an empty result. Reminders are fetched with
 * appointments only when the search DTO asks for them through SpanReminders.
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
    public class RtScheduleApptService : IPersistenceService<RtScheduleAppt>
    {
        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the appointment whose id equals Id, with no relations spanned. Returns null when
        /// the manager is not connected or the query throws.
        /// </summary>
        public RtScheduleAppt GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {


            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            // The outer handler only sees exceptions raised outside the inner try, such as one
            // thrown by the inner handler's own logging call.
            try
            {
                try
                {
                    var query = new RdbQuery(typeof(RtScheduleAppt));
                    query.AddClause(RtScheduleApptDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<RtScheduleAppt>(query, strategy);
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
        /// Uses the parameters only when they are an RtScheduleApptSearchDTO; any other type, or
        /// null, yields the empty list. Each filter is optional and adds one clause only when it is
        /// set, so a DTO with nothing set produces a query with no clauses.
        /// </summary>
        public EntityList<RtScheduleAppt> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleAppt>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {

                if (searchParams is RtScheduleApptSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(RtScheduleAppt));
                        var dto = searchParams as RtScheduleApptSearchDTO;
                        // Numeric ids count as set only when above zero, so 0 or a negative value
                        // leaves that column unfiltered.
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(RtScheduleApptDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }
                        if (dto.Id > 0)
                        {
                            query.AddClause(RtScheduleApptDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                        }
                        if (dto.EmployeeId > 0)
                        {
                            query.AddClause(RtScheduleApptDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, dto.EmployeeId);
                        }
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(RtScheduleApptDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }
                        // From here on, nullable filters count as set whenever they are not null,
                        // so even an empty string for a key is matched exactly.
                        if (dto.AppointmentType != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.AppointmentTypeEntityColumn, EntityQueryOp.EQ, dto.AppointmentType);
                        }
                        // StartTime_start and StartTime_end each add an inclusive bound on
                        // StartTime. For example, a start of 09:00 and an end of 17:00 give
                        // StartTime GE 09:00 and StartTime LE 17:00, and setting only one of them
                        // leaves the range open on the other side.
                        if (dto.StartTime_start != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.StartTimeEntityColumn, EntityQueryOp.GE, dto.StartTime_start);
                        }
                        if (dto.StartTime_end != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.StartTimeEntityColumn, EntityQueryOp.LE, dto.StartTime_end);
                        }
                        // EndTime_start and EndTime_end follow the same inclusive range rule on
                        // the EndTime column.
                        if (dto.EndTime_start != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.EndTimeEntityColumn, EntityQueryOp.GE, dto.EndTime_start);
                        }
                        if (dto.EndTime_end != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.EndTimeEntityColumn, EntityQueryOp.LE, dto.EndTime_end);
                        }
                        if (dto.LabelKey != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.LabelKeyEntityColumn, EntityQueryOp.EQ, dto.LabelKey);
                        }
                        if (dto.StatusKey != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.StatusKeyEntityColumn, EntityQueryOp.EQ, dto.StatusKey);
                        }
                        if (dto.WorkOrderId != null)
                        {
                            query.AddClause(RtScheduleApptDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, dto.WorkOrderId);
                        }
                        // The reminder relation is spanned only on request; otherwise reminders
                        // are not part of this query.
                        if (dto.SpanReminders)
                        {
                            query.AddSpan(EntityRelations.RtScheduleAppt_RtScheduleReminder);
                        }
                        return manager.GetEntities<RtScheduleAppt>(query, strategy, EffDateCriteria.Current);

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
        public EntityList<RtScheduleAppt> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleAppt>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return manager.GetEntities<RtScheduleAppt>(query, strategy, EffDateCriteria.Current);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }

        /// <summary>
        /// Paging is handed to PmUtilities.GetPages; a failure is logged and the empty list created
        /// at the top is returned.
        /// </summary>
        public EntityList<RtScheduleAppt> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RtScheduleAppt>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                return PmUtilities.GetPages<RtScheduleAppt>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entityList;
        }
    }
}
