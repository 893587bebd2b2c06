/*
 * Runs the dbo.procRetailOrbitData stored procedure for a company, year and month, plus two
 * id-list strings. The results come back as procRetailOrbitData entities. Unlike the DTO-driven
 * services here, SearchBy takes its inputs as plain arguments, so it has no type test. A
 * disconnected manager or a caught exception yields an empty list.
 */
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
    public class procRetailOrbitDataService : IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<procRetailOrbitData> SearchBy(PersistenceManager manager, long companyCode, int year, int month, string qtyChangeReasonIds, string qtyTypeReasonIds,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default returned by the connection guard and by the catch block.
            EntityList<procRetailOrbitData> el = new EntityList<procRetailOrbitData>();

            // The connection is checked first; when it fails, the method logs at info level and
            // returns without building the query.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // Every argument is sent to the procedure as given, since there is no DTO to
                // validate or type-check here.
                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procRetailOrbitData", typeof(procRetailOrbitData));

                // Company code is Int64, year and month are Int32, and the two id lists are
                // String.
                RdbParameter paraCompanyCode = new RdbParameter("@cCompanyCode", DbType.Int64);
                RdbParameter paraYear = new RdbParameter("@cYear", DbType.Int32);
                RdbParameter paraMonth = new RdbParameter("@cMonth", DbType.Int32);
                RdbParameter paraQtyChangeReasonIds = new RdbParameter("@cQtyChangedReasonIds", DbType.String);
                RdbParameter paraQtyTypeReasonIds = new RdbParameter("@cQtyTypeIds", DbType.String);


                paraCompanyCode.Value = companyCode;
                query.Parameters.Add(paraCompanyCode);

                paraMonth.Value = month;
                query.Parameters.Add(paraMonth);

                paraYear.Value = year;
                query.Parameters.Add(paraYear);

                // Both id lists are passed through as single strings exactly as the caller built
                // them; no parsing or checking happens in this method.
                paraQtyChangeReasonIds.Value = qtyChangeReasonIds;
                query.Parameters.Add(paraQtyChangeReasonIds);

                paraQtyTypeReasonIds.Value = qtyTypeReasonIds;
                query.Parameters.Add(paraQtyTypeReasonIds);

                // If this call throws, el is never reassigned, so the catch logs the exception and
                // the empty list is returned.
                el = PmUtilities.GetEntities<procRetailOrbitData>(manager, query, strategy, 1);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }
    }
}
