/*
 * Reads viewTimeCard rows for a PersistenceManager that the caller passes in. It builds RdbQuery
 * filters from a company code, an Id or a viewTimeCardSearchDTO and runs them through PmUtilities
 * or directly on the manager. Search fields map one to one onto clauses; clock-in and clock-out
 * each take an inclusive date range, and clock-out can also be required to be null. Errors are
 * logged through the passed ILoggingService and swallowed: list methods return an empty list and
 * GetById returns null.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public partial class viewTimeCardService : IPersistenceService<viewTimeCard>
    {
        #region IDisposable Implimentation

        /// <summary>
        /// Empty: nothing is held between calls, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IPersistenceService<viewTimeCard> Implimentation

        /// <summary>
        /// Fetches through the manager with the given strategy, filtered by the given company code.
        /// </summary>
        public EntityList<viewTimeCard> GetByCompanyCode(PersistenceManager manager, long companyCode,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is not connected this returns an empty list with no log entry;
                // when an exception is thrown it returns one after logging.
                if (manager.IsConnected)
                {
                    var qry = new RdbQuery(typeof(viewTimeCard));
                    qry.AddClause(viewTimeCardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewTimeCard>(manager, qry, strategy);
                }

                return new EntityList<viewTimeCard>();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewTimeCard>();
            }
        }

        /// <summary>
        /// Calls manager.GetEntity directly instead of going through PmUtilities, with no
        /// connection check first. Any exception is logged and the method returns null.
        /// </summary>
        public viewTimeCard GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                var qry = new RdbQuery(typeof(viewTimeCard));
                qry.AddClause(viewTimeCardDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                return manager.GetEntity<viewTimeCard>(qry, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        public EntityList<viewTimeCard> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewTimeCard>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // Only a viewTimeCardSearchDTO builds a query; other types, or null, fall through
                // to the empty list with no log entry.
                if (searchParams is viewTimeCardSearchDTO)
                    try
                    {
                        var qry = new RdbQuery(typeof(viewTimeCard));
                        var search = searchParams as viewTimeCardSearchDTO;

                        // Id fields of zero or less count as unset and add no clause.
                        if (search.CompanyCode > 0)
                            qry.AddClause(viewTimeCardDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                                search.CompanyCode);

                        if (search.EmployeeId > 0)
                            qry.AddClause(viewTimeCardDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ,
                                search.EmployeeId);

                        if (search.InvGroupId > 0)
                            qry.AddClause(viewTimeCardDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ,
                                search.InvGroupId);

                        // GE and LE make the range inclusive at both ends, so a start of 08:00 and
                        // an end of 17:00 keep a clock-in at exactly 17:00. Either bound can be
                        // set alone to leave that side open.
                        if (search.ClockInDateTime_StartDate != null)
                            qry.AddClause(viewTimeCardDataRow.ClockInDateTimeEntityColumn, EntityQueryOp.GE,
                                search.ClockInDateTime_StartDate);

                        if (search.ClockInDateTime_EndDate != null)
                            qry.AddClause(viewTimeCardDataRow.ClockInDateTimeEntityColumn, EntityQueryOp.LE,
                                search.ClockInDateTime_EndDate);

                        // Selects rows whose clock-out column is null. This clause is added
                        // alongside any clock-out date bounds below, not in place of them.
                        if (search.ClockOutDateTime_IsNull)
                            qry.AddClause(viewTimeCardDataRow.ClockOutDateTimeEntityColumn, EntityQueryOp.EQ, null);

                        // Uses the same inclusive bounds as clock-in, applied to the clock-out
                        // column.
                        if (search.ClockOutDateTime_StartDate != null)
                            qry.AddClause(viewTimeCardDataRow.ClockOutDateTimeEntityColumn, EntityQueryOp.GE,
                                search.ClockOutDateTime_StartDate);

                        if (search.ClockOutDateTime_EndDate != null)
                            qry.AddClause(viewTimeCardDataRow.ClockOutDateTimeEntityColumn, EntityQueryOp.LE,
                                search.ClockOutDateTime_EndDate);

                        return PmUtilities.GetEntities<viewTimeCard>(manager, qry, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Runs the caller's query with no connection check. Errors are logged and give the empty
        /// list.
        /// </summary>
        public EntityList<viewTimeCard> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retVal = new EntityList<viewTimeCard>();
            try
            {
                return PmUtilities.GetEntities<viewTimeCard>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Checks the connection with PmUtilities.IsConnected and logs its own info message when
        /// that fails, then pages the query through PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewTimeCard> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTimeCard>();
            }
            try
            {
                return PmUtilities.GetPages<viewTimeCard>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTimeCard>();
        }
    }
}
