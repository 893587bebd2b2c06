/*
 * Reads SerialNumberAudit rows through an IdeaBlade PersistenceManager: by Id, by a set of
 * optional search fields, or through a plain or paged query built by the caller. Each method
 * checks the connection with PmUtilities first, then runs its query inside a try block.
 * Disconnection and exceptions are both logged and turned into null (GetById) or an empty list
 * (the others), so no method throws to its caller. The class holds no state between calls.
 */
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class SerialNumberAuditService : IPersistenceService<SerialNumberAudit>, IDisposable
    {

        /// <summary>
        /// Nothing to release, because the class has no fields.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Fetches one audit row through an equality clause on the Id column. Null is returned when
        /// the manager is disconnected or the query throws, as well as whatever GetEntity gives for
        /// a row that is not found.
        /// </summary>
        public SerialNumberAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(SerialNumberAudit));
                query.AddClause(SerialNumberAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<SerialNumberAudit>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Translates a SerialNumberAuditSearchDTO into query clauses, one for each field that
        /// carries a value. Any other DTO type returns the empty list without running a query.
        /// </summary>
        public EntityList<SerialNumberAudit> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SerialNumberAudit> r = new EntityList<SerialNumberAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                if (searchParams is SerialNumberAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(SerialNumberAudit));

                        SerialNumberAuditSearchDTO s = searchParams as SerialNumberAuditSearchDTO;

                        // Numeric filters treat zero and negative values as unset. CompanyCode 0
                        // adds no clause, while CompanyCode 5 adds CompanyCode = 5. The same rule
                        // applies to InvGroupId, EmployeeId and TransactionDetailId below.
                        if (s.CompanyCode > 0)
                        {
                            query.AddClause(SerialNumberAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, s.CompanyCode);
                        }

                        // The serial number string is compared against SerialNumberIdEntityColumn.
                        // A null, empty or whitespace value adds no clause.
                        if (!string.IsNullOrWhiteSpace(s.SerialNumber))
                        {
                            query.AddClause(SerialNumberAuditDataRow.SerialNumberIdEntityColumn, EntityQueryOp.EQ, s.SerialNumber);
                        }

                        // ActionType must match exactly when it is given, and a blank value skips
                        // the filter.
                        if (!string.IsNullOrWhiteSpace(s.ActionType))
                        {
                            query.AddClause(SerialNumberAuditDataRow.ActionTypeEntityColumn, EntityQueryOp.EQ, s.ActionType);
                        }

                        // The timestamp range is inclusive at both ends, and either end may be
                        // left open. For example, with only End set the query returns every audit
                        // up to and including that moment.
                        if (s.ActionTimeStamp_Start.HasValue)
                        {
                            query.AddClause(SerialNumberAuditDataRow.ActionTimeStampEntityColumn, EntityQueryOp.GE, s.ActionTimeStamp_Start);
                        }

                        if (s.ActionTimeStamp_End.HasValue)
                        {
                            query.AddClause(SerialNumberAuditDataRow.ActionTimeStampEntityColumn, EntityQueryOp.LE, s.ActionTimeStamp_End);
                        }

                        if (s.InvGroupId > 0)
                        {
                            query.AddClause(SerialNumberAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, s.InvGroupId);
                        }

                        if (s.EmployeeId > 0)
                        {
                            query.AddClause(SerialNumberAuditDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, s.EmployeeId);
                        }

                        if (s.TransactionDetailId > 0)
                        {
                            query.AddClause(SerialNumberAuditDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, s.TransactionDetailId);
                        }

                        return PmUtilities.GetEntities<SerialNumberAudit>(manager, query, strategy);

                    }
                    catch (Exception ex)
                    {
                        // After the error is logged, control reaches the final return of the empty
                        // list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return r;
        }

        /// <summary>
        /// Executes a query supplied by the caller. An empty list can mean no matches, no
        /// connection, or an error that was logged.
        /// </summary>
        public EntityList<SerialNumberAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SerialNumberAudit> r = new EntityList<SerialNumberAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetEntities<SerialNumberAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }

        /// <summary>
        /// Same as ToEntityList, but reads pages through PmUtilities.GetPages. Errors and
        /// disconnection both give the empty list.
        /// </summary>
        public EntityList<SerialNumberAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<SerialNumberAudit> r = new EntityList<SerialNumberAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return r;
            }

            try
            {
                return PmUtilities.GetPages<SerialNumberAudit>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return r;
        }
    }
}
