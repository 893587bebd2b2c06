/*
 * Runs the dbo.procTotalProductQuantitiesSoldByDateRange stored procedure for a company, a date
 * range, a transaction status and a row limit, and returns the rows as
 * procTotalProductQuantitiesSoldByDateRange entities. SearchBy holds the whole flow. It checks the
 * PersistenceManager's connection, requires a procTotalProductQuantitiesSoldByDateRangeSearchDTO,
 * adds five typed parameters, and calls GetEntities inside a try that logs and swallows errors. In
 * each failing case the caller gets back the empty list created at the start, never null.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procTotalProductQuantitiesSoldByDateRangeService : IPersistenceService<procTotalProductQuantitiesSoldByDateRange>, IDisposable
    {
        #region IDisposable

        /// <summary>
        /// Nothing is held by the instance, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion IDisposable


        #region IPersistenceService<procTotalProductQuantitiesSoldByDateRange> Members

        public procTotalProductQuantitiesSoldByDateRange GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTotalProductQuantitiesSoldByDateRange> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The default result: it is returned unchanged unless GetEntities succeeds.
            var procTotalProductQuantitiesSoldByDateRangeList = new EntityList<procTotalProductQuantitiesSoldByDateRange>();

            // Runs before the try, so exceptions from this check or from LogInfo are not caught by
            // this method.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return procTotalProductQuantitiesSoldByDateRangeList;
            }

            try
            {
                // A null or differently typed searchParams skips the query with no log entry, and
                // the empty list is returned.
                if (searchParams is procTotalProductQuantitiesSoldByDateRangeSearchDTO)
                {
                    var sparams = (searchParams as procTotalProductQuantitiesSoldByDateRangeSearchDTO);

                    // Schema, procedure name, and the entity type that the returned rows map onto.
                    var storedProcQuery = new StoredProcRdbQuery("dbo", "procTotalProductQuantitiesSoldByDateRange", typeof(RT2_5.Models.procTotalProductQuantitiesSoldByDateRange));

                    // The company code is sent as Int64, while the row limit below is Int32.
                    var rdbCompanyCodeParameter = new RdbParameter("@pCompanyCode", DbType.Int64);
                    rdbCompanyCodeParameter.Value = sparams.CompanyCode;
                    storedProcQuery.Parameters.Add(rdbCompanyCodeParameter);

                    var rdbStartDateParameter = new RdbParameter("@pStartDate", System.Data.DbType.DateTime);
                    // Sent as a DateTime value cut to whole seconds, so no culture formats or parses it.
                    rdbStartDateParameter.Value = DateUtility.ToWholeSeconds(sparams.StartDate);
                    storedProcQuery.Parameters.Add(rdbStartDateParameter);

                    var rdbEndDateParameter = new RdbParameter("@pEndDate", System.Data.DbType.DateTime);
                    rdbEndDateParameter.Value = DateUtility.ToWholeSeconds(sparams.EndDate);
                    storedProcQuery.Parameters.Add(rdbEndDateParameter);

                    // AnsiString sends the status as non-Unicode text.
                    var rdbTransactionStatusParameter = new RdbParameter("@pTransactionStatus", System.Data.DbType.AnsiString);
                    rdbTransactionStatusParameter.Value = sparams.TransactionStatus;
                    storedProcQuery.Parameters.Add(rdbTransactionStatusParameter);

                    var rdbTopParameter = new RdbParameter("@pTop", DbType.Int32);
                    rdbTopParameter.Value = sparams.Top;
                    storedProcQuery.Parameters.Add(rdbTopParameter);


                    // When GetEntities throws, this assignment is skipped and the empty list from
                    // the start survives to the return.
                    procTotalProductQuantitiesSoldByDateRangeList = manager.GetEntities<procTotalProductQuantitiesSoldByDateRange>(storedProcQuery);
                }

            }
            catch (Exception exception)
            {
                // Empty strings fill the three text arguments, so the logged entry carries the
                // exception and the level.
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return procTotalProductQuantitiesSoldByDateRangeList;
        }

        public EntityList<procTotalProductQuantitiesSoldByDateRange> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        public EntityList<procTotalProductQuantitiesSoldByDateRange> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }
        #endregion IPersistenceService<procTotalProductQuantitiesSoldByDateRange> Members
    }
}
