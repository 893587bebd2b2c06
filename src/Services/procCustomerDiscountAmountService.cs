/*
 * Calls dbo.procCustomerDiscountAmount with company, customer, transaction type, transaction
 * status and start date filters, and returns the rows as procCustomerDiscountAmount entities. A
 * disconnected persistence manager, a search object of another type or a failed query each return
 * an empty list. Failures are logged and not retried.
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
    public class procCustomerDiscountAmountService : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// No resources are held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<RT2_5.Models.procCustomerDiscountAmount> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<RT2_5.Models.procCustomerDiscountAmount>();

            // The logger is also passed to IsConnected, and the LogInfo call below records the
            // refusal before the empty list is returned.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // The is test guards the as cast, so filter is never null inside this block. DTOs
                // of other types skip the query without any log entry.
                if (searchParams is procCustomerDiscountAmountSearchDTO)
                {
                    var filter = searchParams as procCustomerDiscountAmountSearchDTO;

                    // create a query to call the stored procedure
                    var query = new StoredProcRdbQuery("dbo", "procCustomerDiscountAmount", typeof(RT2_5.Models.procCustomerDiscountAmount));

                    // add stored procedure parameters
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = filter.CompanyCode });
                    query.Parameters.Add(new RdbParameter("@pCustomerCode", DbType.Int64) { Value = filter.CustomerCode });
                    query.Parameters.Add(new RdbParameter("@pTransactionTypeId", DbType.Int64) { Value = filter.TransactionTypeId });
                    // Transaction status is the only text parameter; the codes and the type id are
                    // sent as Int64.
                    query.Parameters.Add(new RdbParameter("@pTransactionStatus", DbType.String) { Value = filter.TransactionStatus });
                    // StartDate is sent with DbType.Date rather than DbType.DateTime.
                    query.Parameters.Add(new RdbParameter("@pStartDate", DbType.Date) { Value = filter.StartDate });

                    // execute the query and return the results
                    entityList = PmUtilities.GetEntities<RT2_5.Models.procCustomerDiscountAmount>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex: ex, loggingLevel: loggingLevel);
            }

            // Whether the query failed or was skipped, this returns either the list from
            // GetEntities or the empty list built at the start.
            return entityList;
        }

        #endregion
    }
}
