/*
 * Fetches markdown report rows for one company code and a date range by calling a stored
 * procedure; both dates are cut to whole seconds before they are sent. The ToEntityList and
 * ToEntityListPaged methods run queries the caller has built, through PmUtilities. Every
 * list-returning method checks the connection first and logs exceptions instead of throwing them,
 * so callers get an empty list when the manager is disconnected or a query fails. The class holds
 * no state.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    /// <summary>
    /// GetById returns null because the procedure output has no key, so rows are fetched only
    /// through SearchBy or a caller-built query.
    /// </summary>
    public class procStoreMarkdownReportDataService : IPersistenceService<procStoreMarkdownReportData>
    {
        /// <summary>
        /// The class declares no fields, so there is nothing to dispose.
        /// </summary>
        public void Dispose()
        {
        }

        public procStoreMarkdownReportData GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Acts only on a procStoreMarkdownReportDataSearchDTO; any other type or null returns the
        /// empty list.
        /// </summary>
        public EntityList<procStoreMarkdownReportData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<procStoreMarkdownReportData>();

            if (!EntityServices.Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procStoreMarkdownReportDataSearchDTO)
                {
                    var sp = searchParams as procStoreMarkdownReportDataSearchDTO;

                    var procQuery = new StoredProcRdbQuery("dbo", "procStoreMarkdownReportData", typeof(procStoreMarkdownReportData));

                    // CompanyCode is sent as a 64-bit integer.
                    var parameter1 = new RdbParameter("@pCompanyCode", DbType.Int64);
                    parameter1.Value = sp.CompanyCode;
                    procQuery.Parameters.Add(parameter1);

                    var parameter2 = new RdbParameter("@pStartDate", DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or parses it.
                    parameter2.Value = DateUtility.ToWholeSeconds(sp.StartDate);
                    procQuery.Parameters.Add(parameter2);

                    // The end date is trimmed the same way as the start date, so both bounds reach
                    // the procedure at whole-second precision.
                    var parameter3 = new RdbParameter("@pEndDate", DbType.DateTime);
                    parameter3.Value = DateUtility.ToWholeSeconds(sp.EndDate);
                    procQuery.Parameters.Add(parameter3);

                    // The manager runs the query directly, so strategy is not applied.
                    results = manager.GetEntities<procStoreMarkdownReportData>(procQuery);
                }
            }
            catch (Exception ex)
            {
                // Only logged: results is not reassigned when the query throws, so the caller gets
                // the empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// Runs a caller-built query through PmUtilities.GetEntities with the given strategy. A
        /// disconnected manager or a caught exception gives a new empty list.
        /// </summary>
        public EntityList<procStoreMarkdownReportData> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreMarkdownReportData>();
            }
            try
            {
                return PmUtilities.GetEntities<procStoreMarkdownReportData>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStoreMarkdownReportData>();
        }

        /// <summary>
        /// Same pattern as ToEntityList, but pages through the PagedRdbQuery with
        /// PmUtilities.GetPages.
        /// </summary>
        public EntityList<procStoreMarkdownReportData> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procStoreMarkdownReportData>();
            }
            try
            {
                return PmUtilities.GetPages<procStoreMarkdownReportData>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procStoreMarkdownReportData>();
        }
    }
}
