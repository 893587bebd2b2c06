/*
 * Runs dbo.procGetHeldSalesOrderDetails and returns its rows as procGetHeldSalesOrderDetails
 * entities. SearchBy checks the manager's connection and then requires a
 * procGetHeldSalesOrderDetailSearchDTO. From that object it sends nine parameters: an inventory
 * group id, a set of include flags for order states, an ignore-date-range flag and a start-date
 * range. A failed connection check or a differently typed search object returns an empty list.
 * Exceptions are logged and not rethrown.
 */
using System;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procGetHeldSalesOrderDetailService : IDisposable
    {
        #region IDispose
        public void Dispose() { }
        #endregion

        public EntityList<RT2_5.Models.procGetHeldSalesOrderDetails> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Kept as the return value on every failure path, so callers always get a list and
            // never null.
            EntityList<RT2_5.Models.procGetHeldSalesOrderDetails> results = new EntityList<RT2_5.Models.procGetHeldSalesOrderDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return results;
            }
            try
            {
                // A null search object also fails this type test, so it returns the empty list
                // without logging anything.
                if (searchParams is EntityServices.DTO.procGetHeldSalesOrderDetailSearchDTO)
                {
                    EntityServices.DTO.procGetHeldSalesOrderDetailSearchDTO myParams = searchParams as EntityServices.DTO.procGetHeldSalesOrderDetailSearchDTO;
                    StoredProcRdbQuery q = new StoredProcRdbQuery("dbo", "procGetHeldSalesOrderDetails", typeof(RT2_5.Models.procGetHeldSalesOrderDetails));


                                        // Parameters
                                        q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@invGroupId", DbType.Int64) { Value = myParams.InvGroupId });
// Five include flags follow as booleans, each copied from the DTO unchanged. Nothing here checks
// whether at least one of them is set.
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@ignoreDateRange", DbType.Boolean) { Value = myParams.IgnoreDateRange });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@includeOpen", DbType.Boolean) { Value = myParams.IncludeOpen });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@includeHeld", DbType.Boolean) { Value = myParams.IncludeHeld });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@includeRecalled", DbType.Boolean) { Value = myParams.IncludeRecalled });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@includeClosed", DbType.Boolean) { Value = myParams.IncludeClosed });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@includeVoided", DbType.Boolean) { Value = myParams.IncludeVoided });
// The begin and end dates are sent together with @ignoreDateRange. Nothing here compares the two
// dates or requires begin to come before end.
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@startDate_begin", DbType.DateTime) { Value = myParams.StartDate_begin });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@startDate_end", DbType.DateTime) { Value = myParams.StartDate_end });

                    results = PmUtilities.GetEntities<RT2_5.Models.procGetHeldSalesOrderDetails>(manager, q, strategy, 1);


                                    }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            // Also reached after a logged exception. In that case the caller still gets the empty
            // list created above.
            return results;
        }
    }
}
