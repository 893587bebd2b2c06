/*
 * Calls the dbo.procGetCustomerSeqNum stored procedure for one company code, passing whether the
 * sequence should be incremented, and returns the rows as procGetCustomerSeqNum entities. A
 * manager that is not connected, or any exception during the query, gives back an empty list and
 * logs the cause instead of throwing.
 */
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procGetCustomerSeqNumService : IDisposable
    {
        /// <summary>
        /// Empty body: the class keeps no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The result starts as an empty list and is replaced only when the query returns, so every
        /// failure path hands back a non-null empty list.
        /// </summary>
        public EntityList<RT2_5.Models.procGetCustomerSeqNum> GetNext(PersistenceManager manager, long companyCode, bool increment, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<RT2_5.Models.procGetCustomerSeqNum>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return result;
            }

            try
            {
                var qry2 = new StoredProcRdbQuery("dbo", "procGetCustomerSeqNum", typeof(RT2_5.Models.procGetCustomerSeqNum));
                // Parameter names must match those declared by the stored procedure; the company
                // code is sent as a 64-bit integer.
                var parameter = new RdbParameter("@pCompanyCode", DbType.Int64) { Value = companyCode };
                qry2.Parameters.Add(parameter);

                parameter = new RdbParameter("@Increment", DbType.Boolean) { Value = increment };
                qry2.Parameters.Add(parameter);

                result = PmUtilities.GetEntities<RT2_5.Models.procGetCustomerSeqNum>(manager, qry2, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return result;
        }

    }
}
