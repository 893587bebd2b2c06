/*
 * Calls the dbo.procBeginQtyByMonth stored procedure with a company code and start date, and
 * returns its rows as procBeginQtyByMonth entities. SearchBy checks the persistence manager's
 * connection first, and builds the query only when the search object is a
 * procBeginQtyByMonthSearchDTO. A lost connection, any other search object type or a thrown
 * exception each yield an empty list, never null.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using System;
using System.Data;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procBeginQtyByMonthService : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// No resources are held, so disposing does nothing; IDisposable still lets callers wrap
        /// the service in a using block.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<RT2_5.Models.procBeginQtyByMonth> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.procBeginQtyByMonth>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is procBeginQtyByMonthSearchDTO)
                {
                    var filter = searchParams as procBeginQtyByMonthSearchDTO;

                    // create a query to call the stored procedure
                    var query = new StoredProcRdbQuery("dbo", "procBeginQtyByMonth", typeof(RT2_5.Models.procBeginQtyByMonth));

                    // add stored procedure parameters
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = filter.CompanyCode });
                    // Parameter names must match those the stored procedure declares, and the
                    // values come straight from the DTO.
                    query.Parameters.Add(new RdbParameter("@pStartDate", DbType.DateTime) { Value = filter.StartDate });

                    // execute the query and return the results
                    entityList = PmUtilities.GetEntities<RT2_5.Models.procBeginQtyByMonth>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown. Because the assignment from GetEntities
                // never completed, the caller gets the empty list created at the start.
                logger.LogException(ex: ex, loggingLevel: loggingLevel);
            }

            return entityList;
        }

        #endregion
    }
}
